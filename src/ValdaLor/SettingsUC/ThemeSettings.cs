/*
 * Lets the user choose the application font, two toolbar image sizes and a main-window background
 * (none, a custom image, or a stock image from DisplayInfo.Backgrounds, plus a color and a
 * layout), shows a preview, and applies the choices on save. Init must run after construction. It
 * loads the current values from the parent form's Info and copies the applied background file to a
 * working file. The preview and the browse button read and write that working file. Saving writes
 * the font and background through SQL built from string-table text and the toolbar sizes through
 * DisplayData.ShowValues, refreshes the main window, then writes the chosen background back to the
 * applied file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
  public class ThemeSettings : UserControl
  {
    /// <summary>
    /// Set by Init from the parent's Info and only read for the initial selections; saving writes
    /// to Utils.DisplayData instead.
    /// </summary>
    private DisplayInfo displayInfo;

    private MainSettingsForm parentForm;

    /// <summary>
    /// Nothing in InitializeComponent assigns this, so Dispose only disposes it when some other
    /// code has set it.
    /// </summary>
    private IContainer components;

    private GroupBox backgroundGroupBox;

    private PictureBox previewPictureBox;

    private ComboBox backgroundComboBox;

    private Label backgroundLabel;

    private Button colorButton;

    private Button browseButton;

    private ComboBox layoutComboBox;

    private Label layoutLabel;

    private Label colorLabel;

    private GroupBox fontGroupBox;

    private Label fontLabel;

    private Label fontPreviewLabel;

    private ComboBox fontComboBox;

    private OpenFileDialog openFileDialog;

    private ColorDialog colorDialog;

    private Label previewLabel;

    private Button saveButton;

    private GroupBox toolbarGroupBox;

    private Label toolbarSizeLabel;

    private ComboBox toolbarSizeComboBox;

    private Label mainToolbarSizeLabel;

    private ComboBox mainToolbarSizeComboBox;

    public ThemeSettings()
    {
      components = null;
      InitializeComponent();
    }

    public void Init(MainSettingsForm parent)
    {
      parentForm = parent;
      displayInfo = parentForm.Info;
      // The preview text joins string-table pieces with today's Persian weekday name and long
      // Persian date.
      fontPreviewLabel.Text = StringTable.StringTable.GetText(19264) + PersianDateUtilities.DateFormatter.PersianDayOfWeekName(DateTime.Today) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.FormatPersianDateLong(DateTime.Today);
      fontComboBox.SelectedIndex = Utils.DisplayData.SoftwareFontIndex;
      ClearMainBackground();
      try
      {
        // The working copy is refreshed from the applied file each time Init runs, so unsaved
        // custom images from earlier visits are dropped; any copy failure is swallowed.
        System.IO.File.Copy(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19280), SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19314), true);
      }
      catch
      {
      }
      colorButton.BackColor = (previewPictureBox.BackColor = displayInfo.BackgroundColor);
      // Layout is set before background: setting the background raises its handler, which reads
      // the layout for a custom image. The layout handler is attached only afterwards, so these
      // assignments don't reload the preview again.
      layoutComboBox.SelectedIndex = displayInfo.BackgroundLayoutIndex;
      backgroundComboBox.SelectedIndex = displayInfo.BackgroundIndex;
      layoutComboBox.SelectedIndexChanged += new EventHandler(layoutComboBox_SelectedIndexChanged);
      // Stored sizes are 1-based and the lists 0-based, so a stored 2 selects the second of the
      // two entries.
      toolbarSizeComboBox.SelectedIndex = displayInfo.ToolbarImageSize - 1;
      mainToolbarSizeComboBox.SelectedIndex = displayInfo.MainToolbarImageSize - 1;
    }

    /// <summary>
    /// The property is also set to null so the main window never keeps a disposed image.
    /// </summary>
    private void ClearMainBackground()
    {
      if (Identity.AppBootstrap.MainWindow.BackgroundImage != null)
      {
        Identity.AppBootstrap.MainWindow.BackgroundImage.Dispose();
        Identity.AppBootstrap.MainWindow.BackgroundImage = null;
      }
    }

    /// <summary>
    /// Background index 0 means no image, 1 means the custom image in the working file, and 2 or
    /// more means Backgrounds[index - 2]; for example, index 5 shows Backgrounds[3].
    /// </summary>
    private void UpdatePreview()
    {
      if (backgroundComboBox.SelectedIndex == -1)
      {
        return;
      }
      // The browse button is enabled only while the custom image loaded from the working file is
      // shown; that image is released here, whichever entry replaces it.
      bool customImageShown = browseButton.Enabled;
      if (customImageShown && previewPictureBox.BackgroundImage != null)
      {
        previewPictureBox.BackgroundImage.Dispose();
      }
      browseButton.Enabled = false;
      layoutComboBox.Enabled = true;
      if (backgroundComboBox.SelectedIndex == 0)
      {
        previewPictureBox.BackgroundImage = null;
      }
      else if (backgroundComboBox.SelectedIndex == 1)
      {
        browseButton.Enabled = true;
        // Image.FromFile keeps the file open until the image is disposed, which is why the image
        // is disposed before the working file is replaced.
        previewPictureBox.BackgroundImage = Image.FromFile(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19314));
        // The layout entries follow ImageLayout order, so index 1 is Tile and 4 is Zoom.
        previewPictureBox.BackgroundImageLayout = (ImageLayout)layoutComboBox.SelectedIndex;
      }
      else
      {
        previewPictureBox.BackgroundImage = (Image)DisplayInfo.Backgrounds[backgroundComboBox.SelectedIndex - 2];
        previewPictureBox.BackgroundImageLayout = ImageLayout.Tile;
        // Stock images are forced to Tile. Setting the index raises the layout handler, which
        // re-enters here once; the second assignment changes nothing, so no further event follows.
        layoutComboBox.SelectedIndex = 1;
        layoutComboBox.Enabled = false;
      }
    }

    private void backgroundComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdatePreview();
    }

    private void colorButton_Click(object sender, EventArgs e)
    {
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        colorButton.BackColor = colorDialog.Color;
        previewPictureBox.BackColor = colorDialog.Color;
      }
    }

    /// <summary>
    /// The preview image is disposed first so its hold on the working file is released before the
    /// file is overwritten.
    /// </summary>
    private void browseButton_Click(object sender, EventArgs e)
    {
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        if (previewPictureBox.BackgroundImage != null)
        {
          previewPictureBox.BackgroundImage.Dispose();
          previewPictureBox.BackgroundImage = null;
        }
        try
        {
          // The preview loads from this separate copy rather than the working file, which leaves
          // the working file free to be overwritten by the next copy.
          System.IO.File.Copy(openFileDialog.FileName, SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19336), true);
          previewPictureBox.BackgroundImage = Image.FromFile(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19336));
          System.IO.File.Copy(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19336), SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19314), true);
        }
        catch
        {
          try
          {
            // Fallback: the chosen file is copied straight to the working file and loaded from
            // there.
            System.IO.File.Copy(openFileDialog.FileName, SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19314), true);
            previewPictureBox.BackgroundImage = Image.FromFile(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19314));
          }
          catch
          {
            // Reached only when both attempts fail; the preview is then left without an image.
            MessageBoxFa.Show(StringTable.StringTable.GetText(19366), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
          }
        }
      }
    }

    private void layoutComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdatePreview();
    }

    /// <summary>
    /// InitializeComponent also wires this handler to Click, so the preview font is reapplied even
    /// when the selection does not change.
    /// </summary>
    private void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      fontPreviewLabel.Font = Utils.GetSoftwareFont(fontComboBox.SelectedIndex);
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
      // The connection serves both statements below and is closed once they have run.
      Utils.OpenConnection();
      Utils.DisplayData.SoftwareFontIndex = fontComboBox.SelectedIndex;
      Utils.DisplayData.SoftwareFont = Utils.GetSoftwareFont(fontComboBox.SelectedIndex);
      Common.AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(1990) + fontComboBox.SelectedIndex.ToString() + StringTable.StringTable.GetText(19554));
      Utils.DisplayData.BackgroundIndex = backgroundComboBox.SelectedIndex;
      Utils.DisplayData.BackgroundColor = colorButton.BackColor;
      Utils.DisplayData.BackgroundLayoutIndex = layoutComboBox.SelectedIndex;
      // Fields are joined with one string-table separator: background 1, color (0,50,100) and
      // layout 2 give 1, 0, 50, 100, 2 in that order.
      string backgroundValue = backgroundComboBox.SelectedIndex.ToString() + StringTable.StringTable.GetText(1984) + colorButton.BackColor.R.ToString() + StringTable.StringTable.GetText(1984) + colorButton.BackColor.G.ToString() + StringTable.StringTable.GetText(1984) + colorButton.BackColor.B.ToString() + StringTable.StringTable.GetText(1984) + layoutComboBox.SelectedIndex.ToString();
      Common.AccessDatabase.ExecuteNonQuery2(StringTable.StringTable.GetText(1990) + backgroundValue + StringTable.StringTable.GetText(19596));
      Common.AccessDatabase.connection.Close();
      // Converted back to 1-based, so the first entry is stored as 1.
      int num = toolbarSizeComboBox.SelectedIndex + 1;
      Utils.DisplayData.ToolbarImageSize = num;
      Utils.DisplayData.ShowValues[77] = num.ToString();
      int num2 = mainToolbarSizeComboBox.SelectedIndex + 1;
      Utils.DisplayData.MainToolbarImageSize = num2;
      Utils.DisplayData.ShowValues[78] = num2.ToString();
      Utils.DisplayData.SaveValues();
      Identity.AppBootstrap.MainWindow.SetSoftwareFont();
      Identity.AppBootstrap.MainWindow.SetToolbarImageSize();
      ClearMainBackground();
      try
      {
        // Index 0 writes nothing. Index 1 copies the working file over the applied file. Higher
        // indexes save the stock image there. Failures are swallowed, and the confirmation below
        // is still shown.
        if (backgroundComboBox.SelectedIndex > 0)
        {
          if (backgroundComboBox.SelectedIndex == 1)
          {
            System.IO.File.Copy(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19314), SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19280), true);
          }
          else if (backgroundComboBox.SelectedIndex > 1)
          {
            ((Image)DisplayInfo.Backgrounds[backgroundComboBox.SelectedIndex - 2]).Save(SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(19280));
          }
        }
      }
      catch
      {
      }
      MessageBoxFa.Show(StringTable.StringTable.GetText(2142), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The background list has 16 entries: two special ones followed by the stock images. Both
    /// toolbar lists hold the same two entries.
    /// </summary>
    private void InitializeComponent()
    {
      backgroundGroupBox = new GroupBox();
      previewPictureBox = new PictureBox();
      backgroundComboBox = new ComboBox();
      backgroundLabel = new Label();
      colorButton = new Button();
      browseButton = new Button();
      layoutComboBox = new ComboBox();
      layoutLabel = new Label();
      colorLabel = new Label();
      fontGroupBox = new GroupBox();
      previewLabel = new Label();
      fontLabel = new Label();
      fontPreviewLabel = new Label();
      fontComboBox = new ComboBox();
      openFileDialog = new OpenFileDialog();
      colorDialog = new ColorDialog();
      saveButton = new Button();
      toolbarGroupBox = new GroupBox();
      mainToolbarSizeLabel = new Label();
      mainToolbarSizeComboBox = new ComboBox();
      toolbarSizeLabel = new Label();
      toolbarSizeComboBox = new ComboBox();
      backgroundGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)previewPictureBox).BeginInit();
      fontGroupBox.SuspendLayout();
      toolbarGroupBox.SuspendLayout();
      SuspendLayout();
      backgroundGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      backgroundGroupBox.Controls.Add(previewPictureBox);
      backgroundGroupBox.Controls.Add(backgroundComboBox);
      backgroundGroupBox.Controls.Add(backgroundLabel);
      backgroundGroupBox.Controls.Add(colorButton);
      backgroundGroupBox.Controls.Add(browseButton);
      backgroundGroupBox.Controls.Add(layoutComboBox);
      backgroundGroupBox.Controls.Add(layoutLabel);
      backgroundGroupBox.Controls.Add(colorLabel);
      backgroundGroupBox.Location = new Point(3, 161);
      backgroundGroupBox.Name = StringTable.StringTable.GetText(15126);
      backgroundGroupBox.Size = new Size(883, 293);
      backgroundGroupBox.TabIndex = 16;
      backgroundGroupBox.TabStop = false;
      backgroundGroupBox.Text = StringTable.StringTable.GetText(19638);
      previewPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      previewPictureBox.BorderStyle = BorderStyle.FixedSingle;
      previewPictureBox.Cursor = Cursors.Hand;
      previewPictureBox.Location = new Point(16, 31);
      previewPictureBox.Name = StringTable.StringTable.GetText(19670);
      previewPictureBox.Size = new Size(499, 246);
      previewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
      previewPictureBox.TabIndex = 13;
      previewPictureBox.TabStop = false;
      backgroundComboBox.AccessibleName = StringTable.StringTable.GetText(19700);
      backgroundComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      backgroundComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      backgroundComboBox.FormattingEnabled = true;
      backgroundComboBox.Items.AddRange(new object[] 
      {
      StringTable.StringTable.GetText(19728),
      StringTable.StringTable.GetText(19748),
      StringTable.StringTable.GetText(19786),
      StringTable.StringTable.GetText(19796),
      StringTable.StringTable.GetText(19816),
      StringTable.StringTable.GetText(19828),
      StringTable.StringTable.GetText(19850),
      StringTable.StringTable.GetText(19860),
      StringTable.StringTable.GetText(5582),
      StringTable.StringTable.GetText(19880),
      StringTable.StringTable.GetText(19908),
      StringTable.StringTable.GetText(19920),
      StringTable.StringTable.GetText(19942),
      StringTable.StringTable.GetText(19956),
      StringTable.StringTable.GetText(19980),
      StringTable.StringTable.GetText(19998)
      });
      backgroundComboBox.Location = new Point(593, 31);
      backgroundComboBox.Name = StringTable.StringTable.GetText(20026);
      backgroundComboBox.Size = new Size(160, 21);
      backgroundComboBox.TabIndex = 11;
      backgroundComboBox.SelectedIndexChanged += new EventHandler(backgroundComboBox_SelectedIndexChanged);
      backgroundLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      backgroundLabel.AutoSize = true;
      backgroundLabel.Location = new Point(759, 34);
      backgroundLabel.Name = StringTable.StringTable.GetText(20056);
      backgroundLabel.Size = new Size(68, 13);
      backgroundLabel.TabIndex = 12;
      backgroundLabel.Text = StringTable.StringTable.GetText(20074);
      colorButton.AccessibleName = StringTable.StringTable.GetText(20104);
      colorButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      colorButton.BackColor = Color.FromArgb(0, 50, 100);
      colorButton.FlatStyle = FlatStyle.Flat;
      colorButton.Location = new Point(593, 58);
      colorButton.Name = StringTable.StringTable.GetText(20132);
      colorButton.Size = new Size(160, 23);
      colorButton.TabIndex = 0;
      colorButton.UseVisualStyleBackColor = false;
      colorButton.Click += new EventHandler(colorButton_Click);
      browseButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      browseButton.Enabled = false;
      browseButton.Location = new Point(537, 31);
      browseButton.Name = StringTable.StringTable.GetText(20172);
      browseButton.Size = new Size(47, 21);
      browseButton.TabIndex = 1;
      browseButton.Text = StringTable.StringTable.GetText(20208);
      browseButton.UseVisualStyleBackColor = true;
      browseButton.Click += new EventHandler(browseButton_Click);
      layoutComboBox.AccessibleName = StringTable.StringTable.GetText(20218);
      layoutComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      layoutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      layoutComboBox.FormattingEnabled = true;
      layoutComboBox.Items.AddRange(new object[] 
      {
      StringTable.StringTable.GetText(20242),
      StringTable.StringTable.GetText(20254),
      StringTable.StringTable.GetText(20274),
      StringTable.StringTable.GetText(20292),
      StringTable.StringTable.GetText(20310)
      });
      layoutComboBox.Location = new Point(593, 87);
      layoutComboBox.Name = StringTable.StringTable.GetText(20332);
      layoutComboBox.Size = new Size(160, 21);
      layoutComboBox.TabIndex = 2;
      layoutLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      layoutLabel.AutoSize = true;
      layoutLabel.Location = new Point(759, 90);
      layoutLabel.Name = StringTable.StringTable.GetText(20354);
      layoutLabel.Size = new Size(74, 13);
      layoutLabel.TabIndex = 3;
      layoutLabel.Text = StringTable.StringTable.GetText(20372);
      colorLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      colorLabel.AutoSize = true;
      colorLabel.Location = new Point(759, 63);
      colorLabel.Name = StringTable.StringTable.GetText(20398);
      colorLabel.Size = new Size(76, 13);
      colorLabel.TabIndex = 1;
      colorLabel.Text = StringTable.StringTable.GetText(20416);
      fontGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      fontGroupBox.Controls.Add(previewLabel);
      fontGroupBox.Controls.Add(fontLabel);
      fontGroupBox.Controls.Add(fontPreviewLabel);
      fontGroupBox.Controls.Add(fontComboBox);
      fontGroupBox.Location = new Point(3, 13);
      fontGroupBox.Name = StringTable.StringTable.GetText(4958);
      fontGroupBox.Size = new Size(883, 68);
      fontGroupBox.TabIndex = 15;
      fontGroupBox.TabStop = false;
      fontGroupBox.Text = StringTable.StringTable.GetText(20446);
      previewLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      previewLabel.AutoSize = true;
      previewLabel.Location = new Point(457, 31);
      previewLabel.Name = StringTable.StringTable.GetText(2904);
      previewLabel.Size = new Size(61, 13);
      previewLabel.TabIndex = 19;
      previewLabel.Text = StringTable.StringTable.GetText(20478);
      fontLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      fontLabel.AutoSize = true;
      fontLabel.Location = new Point(759, 30);
      fontLabel.Name = StringTable.StringTable.GetText(20504);
      fontLabel.Size = new Size(75, 13);
      fontLabel.TabIndex = 18;
      fontLabel.Text = StringTable.StringTable.GetText(20522);
      fontPreviewLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      fontPreviewLabel.Location = new Point(16, 19);
      fontPreviewLabel.Name = StringTable.StringTable.GetText(20556);
      fontPreviewLabel.Size = new Size(435, 36);
      fontPreviewLabel.TabIndex = 17;
      fontPreviewLabel.TextAlign = ContentAlignment.MiddleLeft;
      fontComboBox.AccessibleName = StringTable.StringTable.GetText(20446);
      fontComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      fontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      fontComboBox.FormattingEnabled = true;
      fontComboBox.Items.AddRange(new object[] 
      {
      StringTable.StringTable.GetText(20590),
      StringTable.StringTable.GetText(20618),
      StringTable.StringTable.GetText(20646),
      StringTable.StringTable.GetText(20706),
      StringTable.StringTable.GetText(20766),
      StringTable.StringTable.GetText(20794),
      StringTable.StringTable.GetText(20822),
      StringTable.StringTable.GetText(20850)
      });
      fontComboBox.Location = new Point(593, 27);
      fontComboBox.Name = StringTable.StringTable.GetText(20878);
      fontComboBox.Size = new Size(160, 21);
      fontComboBox.TabIndex = 16;
      fontComboBox.SelectedIndexChanged += new EventHandler(fontComboBox_SelectedIndexChanged);
      fontComboBox.Click += new EventHandler(fontComboBox_SelectedIndexChanged);
      openFileDialog.Filter = StringTable.StringTable.GetText(12352);
      saveButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
      saveButton.Location = new Point(3, 460);
      saveButton.Name = StringTable.StringTable.GetText(2992);
      saveButton.Size = new Size(120, 37);
      saveButton.TabIndex = 17;
      saveButton.Text = StringTable.StringTable.GetText(3006);
      saveButton.UseVisualStyleBackColor = true;
      saveButton.Click += new EventHandler(saveButton_Click);
      toolbarGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      toolbarGroupBox.Controls.Add(mainToolbarSizeLabel);
      toolbarGroupBox.Controls.Add(mainToolbarSizeComboBox);
      toolbarGroupBox.Controls.Add(toolbarSizeLabel);
      toolbarGroupBox.Controls.Add(toolbarSizeComboBox);
      toolbarGroupBox.Location = new Point(3, 87);
      toolbarGroupBox.Name = StringTable.StringTable.GetText(3692);
      toolbarGroupBox.Size = new Size(883, 68);
      toolbarGroupBox.TabIndex = 18;
      toolbarGroupBox.TabStop = false;
      toolbarGroupBox.Text = StringTable.StringTable.GetText(20912);
      mainToolbarSizeLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      mainToolbarSizeLabel.AutoSize = true;
      mainToolbarSizeLabel.Location = new Point(464, 30);
      mainToolbarSizeLabel.Name = StringTable.StringTable.GetText(2862);
      mainToolbarSizeLabel.Size = new Size(65, 13);
      mainToolbarSizeLabel.TabIndex = 20;
      mainToolbarSizeLabel.Text = StringTable.StringTable.GetText(20958);
      mainToolbarSizeComboBox.AccessibleName = StringTable.StringTable.GetText(20984);
      mainToolbarSizeComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      mainToolbarSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      mainToolbarSizeComboBox.FormattingEnabled = true;
      mainToolbarSizeComboBox.Items.AddRange(new object[] 
      {
      StringTable.StringTable.GetText(21008),
      StringTable.StringTable.GetText(21020)
      });
      mainToolbarSizeComboBox.Location = new Point(298, 27);
      mainToolbarSizeComboBox.Name = StringTable.StringTable.GetText(21032);
      mainToolbarSizeComboBox.Size = new Size(160, 21);
      mainToolbarSizeComboBox.TabIndex = 19;
      toolbarSizeLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      toolbarSizeLabel.AutoSize = true;
      toolbarSizeLabel.Location = new Point(759, 30);
      toolbarSizeLabel.Name = StringTable.StringTable.GetText(2820);
      toolbarSizeLabel.Size = new Size(54, 13);
      toolbarSizeLabel.TabIndex = 18;
      toolbarSizeLabel.Text = StringTable.StringTable.GetText(21082);
      toolbarSizeComboBox.AccessibleName = StringTable.StringTable.GetText(21102);
      toolbarSizeComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      toolbarSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      toolbarSizeComboBox.FormattingEnabled = true;
      toolbarSizeComboBox.Items.AddRange(new object[] 
      {
      StringTable.StringTable.GetText(21008),
      StringTable.StringTable.GetText(21020)
      });
      toolbarSizeComboBox.Location = new Point(593, 27);
      toolbarSizeComboBox.Name = StringTable.StringTable.GetText(21120);
      toolbarSizeComboBox.Size = new Size(160, 21);
      toolbarSizeComboBox.TabIndex = 16;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(toolbarGroupBox);
      Controls.Add(saveButton);
      Controls.Add(backgroundGroupBox);
      Controls.Add(fontGroupBox);
      Font = new Font(StringTable.StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
      Name = StringTable.StringTable.GetText(21162);
      RightToLeft = RightToLeft.Yes;
      Size = new Size(900, 500);
      backgroundGroupBox.ResumeLayout(false);
      backgroundGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)previewPictureBox).EndInit();
      fontGroupBox.ResumeLayout(false);
      fontGroupBox.PerformLayout();
      toolbarGroupBox.ResumeLayout(false);
      toolbarGroupBox.PerformLayout();
      ResumeLayout(false);
    }
  }
}
