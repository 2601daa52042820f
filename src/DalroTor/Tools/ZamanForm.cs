/*
 * Shows a dialog with an analog clock, three date labels and a digital time label. The constructor
 * builds every control through InitializeComponent, then sets the label fonts and starts timer1.
 * The three date labels are filled once in ZamanForm_Load, while lblSaat is rewritten on every
 * timer tick. The clock's markers and symbols are built from string-table id arrays, with each
 * array index turned into an angle around the face.
 */
using ValdaLor.AnalogClock;
using ValdaLor.Classes;
using ValdaLor.Forms;
using PersianDateUtilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DalroTor.Tools
{
    using StringTable = global::StringTable.StringTable;
    public class ZamanForm : LocalProForm
    {
        private IContainer components = null;
        private Button btnExit;
        private Clock analogClock;
        private Label lblMiladiTarih;
        private Label lblCG;
        private Label lblQamariTarih;
        private Label lblSaat;
        private Timer timer1;

        /// <summary>
        /// Twelve big-marker name ids. CreateMarkers places them 30 degrees apart, so they cover a
        /// full circle.
        /// </summary>
        private static readonly int[] BigMarkerNameIds =
        {
            419244, 419270, 419296, 419322, 419346, 419374,
            419402, 419430, 419458, 419486, 419514, 419542
        };

        /// <summary>
        /// Sixty small-marker name ids. At a 6-degree step they also span exactly 360 degrees.
        /// </summary>
        private static readonly int[] SmallMarkerNameIds =
        {
            419586, 419616, 419646, 419676, 419706, 419736, 419766, 419796, 419826, 419856,
            419886, 419916, 419946, 419976, 420006, 420034, 420062, 420094, 420126, 420158,
            420190, 420222, 420254, 420286, 420318, 420350, 420382, 420414, 420446, 420478,
            420510, 420542, 420574, 420606, 420638, 420670, 420702, 420734, 420766, 420798,
            420830, 420862, 420894, 420926, 420958, 420990, 421022, 421054, 421086, 421118,
            421150, 421182, 421214, 421246, 421278, 421310, 421342, 421374, 421406, 421438
        };

        private static readonly int[] SymbolNameIds =
        {
            421468, 421516, 421536, 421556, 421574, 421596,
            421618, 421640, 421662, 421684, 421706, 421728
        };

        /// <summary>
        /// These ids pair with SymbolNameIds by index. CreateSymbols loops over
        /// SymbolNameIds.Length, so this array must be at least as long.
        /// </summary>
        private static readonly int[] SymbolTextIds =
        {
            21520, 2752, 2712, 2576, 2672, 3270,
            3252, 3234, 3198, 3216, 21564, 21542
        };

        private const int SymbolFontNameId = 421488;

        public ZamanForm()
        {
            InitializeComponent();
            Init();
            // The fonts are assigned here, after InitializeComponent has created the labels.
            lblMiladiTarih.Font = ControlTools.GetSoftwareFontSmall();
            lblQamariTarih.Font = ControlTools.GetSoftwareFontSmall();
            lblSaat.Font = ControlTools.GetSoftwareFontSmall();
            // Until the first tick, lblSaat keeps its string-table placeholder text.
            timer1.Start();
        }


        private void ZamanForm_Load(object sender, EventArgs e)
        {
            // The offset is taken once, from the local time at load.
            analogClock.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // The dates are read only at load, so they do not change if the form stays open past
            // midnight.
            lblMiladiTarih.Text = DateFormatter.PersianDayOfWeekName(DateTime.Today) + " , " + DateFormatter.FormatPersianDateLong(DateTime.Today);
            lblCG.Text = DateTime.Today.ToLongDateString();
            lblQamariTarih.Text = ValdaLor.Classes.Zaman.GetQamariDay(DateTime.Today) + " , " + Zaman.GetLongQamariDate(DateTime.Today);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // HH gives 24-hour time, so 13:05:09 rather than 1:05:09.
            lblSaat.Text = DateTime.Now.ToString("HH:mm:ss");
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
        /// Every marker shares colour, style and radius. Only name, angle and size vary.
        /// </summary>
        private static Marker CreateMarker(int nameId, float angle, float size)
        {
            return new Marker(StringTable.GetText(nameId), angle, Color.Black, MarkerStyle.Rectangle, true, 65f, 1f, size, 1f,
                new PaintAttributes(PaintObject.Brush, 1f), SmoothMode.AntiAlias, null);
        }

        private static Marker[] CreateMarkers(int[] nameIds, float step, float size)
        {
            Marker[] markers = new Marker[nameIds.Length];
            for (int i = 0; i < nameIds.Length; i++)
            {
                // The double modulo keeps the angle in 0 to 360, because C# % keeps the sign of
                // the dividend. With step 30: i=1 gives 60, i=3 gives 0, and i=4 gives -30 % 360 =
                // -30, then +360 = 330.
                float angle = ((90f - step * i) % 360f + 360f) % 360f;
                markers[i] = CreateMarker(nameIds[i], angle, size);
            }
            return markers;
        }

        private static Symbol[] CreateSymbols()
        {
            Symbol[] symbols = new Symbol[SymbolNameIds.Length];
            for (int i = 0; i < SymbolNameIds.Length; i++)
            {
                // The symbols reuse the big-marker spacing, so symbol i sits at the same angle as
                // big marker i.
                float angle = ((90f - 30f * i) % 360f + 360f) % 360f;
                symbols[i] = new Symbol(StringTable.GetText(SymbolNameIds[i]), angle, StringTable.GetText(SymbolTextIds[i]),
                    new Font(StringTable.GetText(SymbolFontNameId), 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), i,
                    true, true, SymbolStyle.Normal, 65f, 0.82f, TextRenderingHint.SystemDefault, null);
            }
            return symbols;
        }

        /// <summary>
        /// btnExit is both CancelButton and DialogResult.Cancel, so Escape closes the form. Each
        /// SetChildIndex(..., 0) moves a control to the front, so lblSaat ends frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnExit = new Button();
            this.analogClock = new Clock();
            this.lblMiladiTarih = new Label();
            this.lblCG = new Label();
            this.lblQamariTarih = new Label();
            this.lblSaat = new Label();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = Color.White;
            // 
            // lblFormName
            // 
            this.lblFormName.BackColor = SystemColors.Control;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(313, 235);
            this.btnExit.Name = StringTable.GetText(33302);
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = StringTable.GetText(423296);
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // analogClock
            // 
            this.analogClock.AccessibleDescription = "";
            this.analogClock.AccessibleName = "";
            this.analogClock.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.analogClock.BackColor = Color.White;
            this.analogClock.BigMarkers = CreateMarkers(BigMarkerNameIds, 30f, 0.06f);
            this.analogClock.BorderStyle = BorderStyles.Fixed;
            this.analogClock.CenterPoint.Color = Color.White;
            this.analogClock.CenterPoint.PaintAttributes = new PaintAttributes(PaintObject.Brush, 1f);
            this.analogClock.CenterPoint.RelativeRadius = 0.03f;
            this.analogClock.CenterPoint.Tag = null;
            this.analogClock.HourHand.PaintAttributes = new PaintAttributes(PaintObject.Brush, 1f);
            this.analogClock.HourHand.RelativeRadius = 0.6f;
            this.analogClock.HourHand.Tag = null;
            this.analogClock.HourHand.Width = 4f;
            this.analogClock.Location = new Point(21, 72);
            this.analogClock.MinuteHand.PaintAttributes = new PaintAttributes(PaintObject.Brush, 1f);
            this.analogClock.MinuteHand.RelativeRadius = 0.8f;
            this.analogClock.MinuteHand.Tag = null;
            this.analogClock.MinuteHand.Width = 3f;
            this.analogClock.Name = StringTable.GetText(419570);
            this.analogClock.SecondHand.Color = Color.Red;
            this.analogClock.SecondHand.PaintAttributes = new PaintAttributes(PaintObject.Brush, 1f);
            this.analogClock.SecondHand.RelativeRadius = 0.9f;
            this.analogClock.SecondHand.Tag = null;
            this.analogClock.SecondHand.Width = 2f;
            this.analogClock.Size = new Size(130, 130);
            this.analogClock.SmallMarkers = CreateMarkers(SmallMarkerNameIds, 6f, 0.03f);
            this.analogClock.Symbols = CreateSymbols();
            this.analogClock.TabIndex = 16;
            this.analogClock.TabStop = false;
            this.analogClock.Tag = "";
            // 
            // lblMiladiTarih
            // 
            this.lblMiladiTarih.Location = new Point(168, 65);
            this.lblMiladiTarih.Name = StringTable.GetText(431602);
            this.lblMiladiTarih.Size = new Size(220, 30);
            this.lblMiladiTarih.TabIndex = 17;
            this.lblMiladiTarih.Text = StringTable.GetText(431602);
            this.lblMiladiTarih.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCG
            // 
            this.lblCG.Font = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblCG.Location = new Point(168, 106);
            this.lblCG.Name = StringTable.GetText(431632);
            this.lblCG.Size = new Size(220, 30);
            this.lblCG.TabIndex = 17;
            this.lblCG.Text = StringTable.GetText(431632);
            this.lblCG.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblQamariTarih
            // 
            this.lblQamariTarih.Location = new Point(168, 147);
            this.lblQamariTarih.Name = StringTable.GetText(431662);
            this.lblQamariTarih.Size = new Size(220, 30);
            this.lblQamariTarih.TabIndex = 17;
            this.lblQamariTarih.Text = StringTable.GetText(431662);
            this.lblQamariTarih.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSaat
            // 
            this.lblSaat.Location = new Point(168, 188);
            this.lblSaat.Name = StringTable.GetText(431692);
            this.lblSaat.Size = new Size(220, 30);
            this.lblSaat.TabIndex = 17;
            this.lblSaat.Text = StringTable.GetText(431692);
            this.lblSaat.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // ZamanForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(400, 270);
            this.Controls.Add(this.lblSaat);
            this.Controls.Add(this.lblQamariTarih);
            this.Controls.Add(this.lblCG);
            this.Controls.Add(this.lblMiladiTarih);
            this.Controls.Add(this.analogClock);
            this.Controls.Add(this.btnExit);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetText(431710);
            this.Text = StringTable.GetText(431732);
            this.Load += new EventHandler(this.ZamanForm_Load);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.Controls.SetChildIndex(this.analogClock, 0);
            this.Controls.SetChildIndex(this.lblMiladiTarih, 0);
            this.Controls.SetChildIndex(this.lblCG, 0);
            this.Controls.SetChildIndex(this.lblQamariTarih, 0);
            this.Controls.SetChildIndex(this.lblSaat, 0);
            this.ResumeLayout(false);
        }
    }
}
