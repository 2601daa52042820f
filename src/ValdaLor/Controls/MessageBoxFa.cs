/*
 * Shows a modal message box with right-to-left layout, built in code from text, a title, a button
 * set, an icon and a default button. Each static Show overload fills in defaults, builds the
 * private form, blocks in ShowDialog and then reads the form's UserResponse. The form constructor
 * adds an optional icon and sound, a label and one to three buttons, and sizes the window from the
 * label width. Every button's Click and the form's own close notification go to one handler. That
 * handler turns a button's Name into a result and closes the form, and when it is called again
 * from the close it keeps or clears that result.
 */
namespace ValdaLor.Controls
{
    using System;
    using System.Drawing;
    using System.Media;
    using System.Windows.Forms;
    using StringTable;

    /// <summary>
    /// Static entry points only; each call builds a fresh form, so no state is kept between calls.
    /// </summary>
    public class MessageBoxFa
    {
        /// <summary>
        /// The shorter overloads differ only in which arguments they default. Missing ones become
        /// an empty title, OK only, no icon, Button1 and showing in the taskbar. The result is read
        /// after ShowDialog returns, that is, after the form has closed and the close handling
        /// below has run.
        /// </summary>
        public static MBFDialogResult Show(string text)
        {
            MessageBoxFaForm __actualForm = new MessageBoxFaForm(text, "", MessageBoxFaButtons.OK, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, true);
            __actualForm.ShowDialog();
            return __actualForm.UserResponse;
        }

        public static MBFDialogResult Show(string text, string title)
        {
            MessageBoxFaForm __actualForm = new MessageBoxFaForm(text, title, MessageBoxFaButtons.OK, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, true);
            __actualForm.ShowDialog();
            return __actualForm.UserResponse;
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons)
        {
            MessageBoxFaForm __actualForm = new MessageBoxFaForm(text, title, buttons, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, true);
            __actualForm.ShowDialog();
            return __actualForm.UserResponse;
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            MessageBoxFaForm __actualForm = new MessageBoxFaForm(text, title, buttons, icon, MessageBoxFaDefaultButton.Button1, true);
            __actualForm.ShowDialog();
            return __actualForm.UserResponse;
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton)
        {
            MessageBoxFaForm __actualForm = new MessageBoxFaForm(text, title, buttons, icon, defaultButton, true);
            __actualForm.ShowDialog();
            return __actualForm.UserResponse;
        }

        /// <summary>
        /// This is the one overload that passes every argument through unchanged, including whether
        /// the dialog appears in the taskbar.
        /// </summary>
        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton, bool showInTaskbar)
        {
            MessageBoxFaForm __actualForm = new MessageBoxFaForm(text, title, buttons, icon, defaultButton, showInTaskbar);
            __actualForm.ShowDialog();
            return __actualForm.UserResponse;
        }

        /// <summary>
        /// Holds all layout in its constructor. UserResponse is the only result a caller reads, and
        /// it is settled by OnButtonClick before and during closing.
        /// </summary>
        private class MessageBoxFaForm : Form
        {
            /// <summary>
            /// Set when a button sets the result. It lets the handler that runs again on close tell
            /// a button close from any other close.
            /// </summary>
            private bool buttonClicked;
            /// <summary>
            /// Invoked from OnFormClosed. The constructor puts OnButtonClick on it, so the click
            /// handler runs once more with the form itself as sender.
            /// </summary>
            private EventHandler dismissed;
            private PictureBox iconBox;
            /// <summary>
            /// Played on load when not null. With no icon it is always the Question sound, and for
            /// an icon value not listed in the switch it stays null.
            /// </summary>
            private SystemSound sound;

            /// <summary>
            /// Defaults to MBFDialogResult's default value until a button or the close path assigns
            /// it.
            /// </summary>
            public MBFDialogResult UserResponse { get; private set; }

            /// <summary>
            /// Lets outside code add or remove handlers on the private close notification. They run
            /// in subscription order, after the one the constructor adds.
            /// </summary>
            public void AddDismissed(EventHandler handler)
            {
                this.dismissed += handler;
            }

            public void RemoveDismissed(EventHandler handler)
            {
                this.dismissed -= handler;
            }

            /// <summary>
            /// All controls are created up front, but only those added to Controls for the chosen
            /// button set appear. Layout is measured on the label's AutoSize width before the form
            /// width is chosen.
            /// </summary>
            public MessageBoxFaForm(string text, string formTitle, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton, bool showInTaskbar)
            {
                int buttonLeft;
                // Stays 0 if no button case matches, which leaves the client area 0 wide.
                int width = 0;
                // Horizontal space kept for the icon: 0x2a is 42 pixels, which covers a 32-pixel
                // icon placed at x 10. It is set to 0 below when there is no icon.
                int iconOffset = 0x2a;
                Button okButton = new Button();
                Label messageLabel = new Label();
                Button noButton = new Button();
                Button cancelButton = new Button();
                Button yesButton = new Button();
                Button ignoreButton = new Button();
                Button retryButton = new Button();
                Button abortButton = new Button();
                // iconBox exists only when an icon is requested. Every later use of iconBox,
                // including EndInit, is guarded by the same test so a null field is never touched.
                if (icon != MessageBoxFaIcon.None)
                {
                    this.iconBox = new PictureBox();
                    ((System.ComponentModel.ISupportInitialize) this.iconBox).BeginInit();
                }
                // Paired with ResumeLayout and PerformLayout at the end, so the controls are laid
                // out once after all properties are set.
                this.SuspendLayout();
                if (icon != MessageBoxFaIcon.None)
                {
                    this.iconBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    // Each icon also picks a system sound. Error, Hand and Stop share Hand;
                    // Information shares Asterisk; Warning shares Exclamation.
                    switch (icon)
                    {
                        case MessageBoxFaIcon.Asterisk:
                            this.iconBox.Image = DalroTor.Properties.Resources.AsteriskIcon();
                            this.sound = SystemSounds.Asterisk;
                            break;

                        case MessageBoxFaIcon.Error:
                            this.iconBox.Image = DalroTor.Properties.Resources.ErrorIcon();
                            this.sound = SystemSounds.Hand;
                            break;

                        case MessageBoxFaIcon.Exclamation:
                            this.iconBox.Image = DalroTor.Properties.Resources.ExclamationIcon();
                            this.sound = SystemSounds.Exclamation;
                            break;

                        case MessageBoxFaIcon.Hand:
                            this.iconBox.Image = DalroTor.Properties.Resources.HandIcon();
                            this.sound = SystemSounds.Hand;
                            break;

                        case MessageBoxFaIcon.Information:
                            this.iconBox.Image = DalroTor.Properties.Resources.InformationIcon();
                            this.sound = SystemSounds.Asterisk;
                            break;

                        case MessageBoxFaIcon.Question:
                            this.iconBox.Image = DalroTor.Properties.Resources.QuestionIcon();
                            this.sound = SystemSounds.Question;
                            break;

                        case MessageBoxFaIcon.Stop:
                            this.iconBox.Image = DalroTor.Properties.Resources.StopIcon();
                            this.sound = SystemSounds.Hand;
                            break;

                        case MessageBoxFaIcon.Warning:
                            this.iconBox.Image = DalroTor.Properties.Resources.WarningIcon();
                            this.sound = SystemSounds.Exclamation;
                            break;
                    }
                    this.iconBox.Location = new Point(10, 10);
                    this.iconBox.Name = StringTable.GetText(678320);
                    this.iconBox.Size = new Size(0x20, 0x20);
                    // AutoSize lets the image's own size override the 0x20 by 0x20 (32 by 32) size
                    // set just above.
                    this.iconBox.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.iconBox.TabIndex = 0;
                    this.iconBox.TabStop = false;
                    this.iconBox.WaitOnLoad = true;
                    this.Controls.Add(this.iconBox);
                }
                else
                {
                    // With no icon the label starts at x 10, and the Question sound is still
                    // played on load.
                    iconOffset = 0;
                    this.sound = SystemSounds.Question;
                }
                messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                messageLabel.AutoSize = true;
                // The label sits right of the icon slot: x is 52 with an icon and 10 without.
                messageLabel.Location = new Point(10 + iconOffset, 20);
                messageLabel.Name = StringTable.GetText(2904);
                messageLabel.TabIndex = 1;
                messageLabel.Font = new Font(StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0xb2);
                messageLabel.Text = text;
                messageLabel.TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(messageLabel);
                // Each case chooses a form width and the x of the first button. The width is the
                // label width plus 20 and the icon offset, unless that is below a minimum; then
                // the minimum is used and the first button starts at 0x20 (32). Buttons are 80
                // wide with 10-pixel gaps and sit at y 60.
                switch (buttons)
                {
                    case MessageBoxFaButtons.AbortRetryIgnore:
                    {
                        // 0x144 is 324. Three buttons span 80+10+80+10+80 = 260, which is
                        // subtracted below so the row is centred.
                        if (messageLabel.Size.Width + 20 + iconOffset > 0x144)
                        {
                            width = messageLabel.Width + 20 + iconOffset;
                            // Example: label 300 wide with an icon gives 300+20+42 = 362 > 324, so
                            // width is 362 and buttonLeft is (362-260)/2 = 51.
                            buttonLeft = (width - 260) / 2;
                        }
                        else
                        {
                            width = 0x144;
                            buttonLeft = 0x20;
                        }
                        abortButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        abortButton.Location = new Point(buttonLeft, 60);
                        abortButton.Name = StringTable.GetText(678346);
                        abortButton.Size = new Size(80, 0x17);
                        abortButton.Text = StringTable.GetText(678372);
                        abortButton.UseVisualStyleBackColor = true;
                        abortButton.Visible = true;
                        abortButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(abortButton);
                        retryButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        // The second button goes one button width plus one gap to the right:
                        // buttonLeft + 90.
                        retryButton.Location = new Point(buttonLeft + 80 + 10, 60);
                        retryButton.Name = StringTable.GetText(678386);
                        retryButton.Size = new Size(80, 0x17);
                        retryButton.Text = StringTable.GetText(678412);
                        retryButton.UseVisualStyleBackColor = true;
                        retryButton.Visible = true;
                        retryButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(retryButton);
                        ignoreButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        // The third button sits at buttonLeft + 180, two buttons and two gaps
                        // along.
                        ignoreButton.Location = new Point(buttonLeft + 180, 60);
                        ignoreButton.Name = StringTable.GetText(678434);
                        ignoreButton.Size = new Size(80, 0x17);
                        ignoreButton.Text = StringTable.GetText(678462);
                        ignoreButton.UseVisualStyleBackColor = true;
                        ignoreButton.Visible = true;
                        ignoreButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(ignoreButton);
                        // The button chosen as default gets TabIndex 2, the lowest among the
                        // buttons (the label is 1), so it comes first in tab order. The others
                        // follow in their row order, wrapping around. Button3 here puts Ignore
                        // first, then Abort, then Retry.
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                abortButton.TabIndex = 2;
                                retryButton.TabIndex = 3;
                                ignoreButton.TabIndex = 4;
                                break;

                            case MessageBoxFaDefaultButton.Button2:
                                abortButton.TabIndex = 4;
                                retryButton.TabIndex = 2;
                                ignoreButton.TabIndex = 3;
                                break;

                            case MessageBoxFaDefaultButton.Button3:
                                abortButton.TabIndex = 3;
                                retryButton.TabIndex = 4;
                                ignoreButton.TabIndex = 2;
                                break;
                        }
                        break;
                    }
                    case MessageBoxFaButtons.OK:
                    {
                        // 0x90 is 144, the minimum width for the single 80-wide button.
                        if (messageLabel.Size.Width + 20 + iconOffset > 0x90)
                        {
                            width = messageLabel.Width + 20 + iconOffset;
                            // Example: label 200 wide, no icon: 200+20 = 220 > 144, so width is
                            // 220 and buttonLeft is (220-80)/2 = 70.
                            buttonLeft = (width - 80) / 2;
                        }
                        else
                        {
                            width = 0x90;
                            buttonLeft = 0x20;
                        }
                        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        okButton.Location = new Point(buttonLeft, 60);
                        okButton.Name = StringTable.GetText(678480);
                        okButton.Size = new Size(0x50, 0x17);
                        okButton.TabIndex = 2;
                        okButton.Text = StringTable.GetText(678500);
                        okButton.UseVisualStyleBackColor = true;
                        okButton.Visible = true;
                        okButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(okButton);
                        break;
                    }
                    case MessageBoxFaButtons.OKCancel:
                    {
                        // 0xea is 234, the minimum for two buttons. 0xaa (170) is their span,
                        // 80+10+80, used to centre them.
                        if (messageLabel.Size.Width + 20 + iconOffset > 0xea)
                        {
                            width = messageLabel.Width + 20 + iconOffset;
                            // Example: label 250 wide with an icon: 250+20+42 = 312 > 234, so
                            // buttonLeft is (312-170)/2 = 71.
                            buttonLeft = (width - 0xaa) / 2;
                        }
                        else
                        {
                            width = 0xea;
                            buttonLeft = 0x20;
                        }
                        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        okButton.Location = new Point(buttonLeft, 60);
                        okButton.Name = StringTable.GetText(678480);
                        okButton.Size = new Size(0x50, 0x17);
                        okButton.Text = StringTable.GetText(678500);
                        okButton.UseVisualStyleBackColor = true;
                        okButton.Visible = true;
                        okButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(okButton);
                        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        cancelButton.Location = new Point(buttonLeft + 80 + 10, 60);
                        cancelButton.Name = StringTable.GetText(678514);
                        cancelButton.Size = new Size(0x50, 0x17);
                        cancelButton.Text = StringTable.GetText(678542);
                        cancelButton.UseVisualStyleBackColor = true;
                        cancelButton.Visible = true;
                        cancelButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(cancelButton);
                        // With two buttons only Button2 changes the order, giving the second
                        // button TabIndex 2. Button3 gives the same order as Button1.
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                okButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;

                            case MessageBoxFaDefaultButton.Button2:
                                okButton.TabIndex = 3;
                                cancelButton.TabIndex = 2;
                                break;

                            case MessageBoxFaDefaultButton.Button3:
                                okButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                        }
                        break;
                    }
                    case MessageBoxFaButtons.RetryCancel:
                    {
                        // Same width rule and two-button layout as OKCancel, with Retry in the
                        // first slot. Its Name is the same table entry used for Retry in
                        // AbortRetryIgnore, so the handler maps it the same way.
                        if (messageLabel.Size.Width + 20 + iconOffset > 0xea)
                        {
                            width = messageLabel.Width + 20 + iconOffset;
                            buttonLeft = (width - 0xaa) / 2;
                        }
                        else
                        {
                            width = 0xea;
                            buttonLeft = 0x20;
                        }
                        retryButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        retryButton.Location = new Point(buttonLeft, 60);
                        retryButton.Name = StringTable.GetText(678386);
                        retryButton.Size = new Size(0x50, 0x17);
                        retryButton.Text = StringTable.GetText(678412);
                        retryButton.UseVisualStyleBackColor = true;
                        retryButton.Visible = true;
                        retryButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(retryButton);
                        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        cancelButton.Location = new Point(buttonLeft + 80 + 10, 60);
                        cancelButton.Name = StringTable.GetText(678514);
                        cancelButton.Size = new Size(0x50, 0x17);
                        cancelButton.Text = StringTable.GetText(678542);
                        cancelButton.UseVisualStyleBackColor = true;
                        cancelButton.Visible = true;
                        this.Controls.Add(cancelButton);
                        cancelButton.Click += new EventHandler(this.OnButtonClick);
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                retryButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;

                            case MessageBoxFaDefaultButton.Button2:
                                retryButton.TabIndex = 3;
                                cancelButton.TabIndex = 2;
                                break;

                            case MessageBoxFaDefaultButton.Button3:
                                retryButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                        }
                        break;
                    }
                    case MessageBoxFaButtons.YesNo:
                    {
                        // Same two-button sizing as OKCancel, with Yes and No in the two slots.
                        if (messageLabel.Size.Width + 20 + iconOffset > 0xea)
                        {
                            width = messageLabel.Width + 20 + iconOffset;
                            buttonLeft = (width - 0xaa) / 2;
                        }
                        else
                        {
                            width = 0xea;
                            buttonLeft = 0x20;
                        }
                        yesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        yesButton.Location = new Point(buttonLeft, 60);
                        yesButton.Name = StringTable.GetText(678552);
                        yesButton.Size = new Size(0x50, 0x17);
                        yesButton.Text = StringTable.GetText(678574);
                        yesButton.UseVisualStyleBackColor = true;
                        yesButton.Visible = true;
                        yesButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(yesButton);
                        noButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        noButton.Location = new Point(buttonLeft + 10 + 80, 60);
                        noButton.Name = StringTable.GetText(678584);
                        noButton.Size = new Size(0x50, 0x17);
                        noButton.Text = StringTable.GetText(678604);
                        noButton.UseVisualStyleBackColor = true;
                        noButton.Visible = true;
                        noButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(noButton);
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                yesButton.TabIndex = 2;
                                noButton.TabIndex = 3;
                                break;

                            case MessageBoxFaDefaultButton.Button2:
                                yesButton.TabIndex = 3;
                                noButton.TabIndex = 2;
                                break;

                            case MessageBoxFaDefaultButton.Button3:
                                yesButton.TabIndex = 2;
                                noButton.TabIndex = 3;
                                break;
                        }
                        break;
                    }
                    case MessageBoxFaButtons.YesNoCancel:
                    {
                        // Same three-button sizing as AbortRetryIgnore, with Yes, No and Cancel.
                        if (messageLabel.Size.Width + 20 + iconOffset > 0x144)
                        {
                            width = messageLabel.Width + 20 + iconOffset;
                            buttonLeft = (width - 260) / 2;
                        }
                        else
                        {
                            width = 0x144;
                            buttonLeft = 0x20;
                        }
                        yesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        yesButton.Location = new Point(buttonLeft, 60);
                        yesButton.Name = StringTable.GetText(678552);
                        yesButton.Size = new Size(0x50, 0x17);
                        yesButton.Text = StringTable.GetText(678574);
                        yesButton.UseVisualStyleBackColor = true;
                        yesButton.Visible = true;
                        yesButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(yesButton);
                        noButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        noButton.Location = new Point(buttonLeft + 10 + 80, 60);
                        noButton.Name = StringTable.GetText(678584);
                        noButton.Size = new Size(0x50, 0x17);
                        noButton.Text = StringTable.GetText(678604);
                        noButton.UseVisualStyleBackColor = true;
                        noButton.Visible = true;
                        noButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(noButton);
                        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        // Cancel takes the third slot here, not the second as in OKCancel and
                        // RetryCancel. It shares its Name, so it still maps to the Cancel result.
                        cancelButton.Location = new Point(buttonLeft + 180, 60);
                        cancelButton.Name = StringTable.GetText(678514);
                        cancelButton.Size = new Size(0x50, 0x17);
                        cancelButton.Text = StringTable.GetText(678542);
                        cancelButton.UseVisualStyleBackColor = true;
                        cancelButton.Visible = true;
                        cancelButton.Click += new EventHandler(this.OnButtonClick);
                        this.Controls.Add(cancelButton);
                        // Same wrap-around rule as the other three-button set. Button2 gives No,
                        // Cancel, Yes and Button3 gives Cancel, Yes, No.
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                yesButton.TabIndex = 2;
                                noButton.TabIndex = 3;
                                cancelButton.TabIndex = 4;
                                break;

                            case MessageBoxFaDefaultButton.Button2:
                                yesButton.TabIndex = 4;
                                noButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;

                            case MessageBoxFaDefaultButton.Button3:
                                yesButton.TabIndex = 3;
                                noButton.TabIndex = 4;
                                cancelButton.TabIndex = 2;
                                break;
                        }
                        break;
                    }
                }
                // The font is set after the controls are placed, and AutoScaleMode.Font with a 6
                // by 13 base lets WinForms rescale the fixed pixel positions if the font's
                // measured size differs.
                this.AutoScaleDimensions = new SizeF(6f, 13f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Font = new Font(StringTable.GetText(3106), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0xb2);
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Icon = DalroTor.Properties.Resources.MessageBoxFormIcon();
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                // The only setting that comes from the caller apart from text, title, buttons,
                // icon and default button.
                this.ShowInTaskbar = showInTaskbar;
                this.Name = StringTable.GetText(678614);
                // Both settings together mirror the window, so the pixel x positions above are
                // measured from the right edge on screen.
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = formTitle;
                // The height is always 100, which fits the label at y 20 and the buttons at y 60
                // with height 0x17 (23).
                this.ClientSize = new Size(width, 100);
                // This makes OnButtonClick run a second time on every close, with the form as
                // sender. That call finishes or resets the result, as described in OnButtonClick.
                this.AddDismissed(new EventHandler(this.OnButtonClick));
                // OnFormClosed raises dismissed, so the result logic also runs when the window is
                // closed without a button.
                this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
                this.Load += new EventHandler(this.OnFormLoad);
                // EndInit must pair with the BeginInit above, under the same condition.
                if (icon != MessageBoxFaIcon.None)
                {
                    ((System.ComponentModel.ISupportInitialize) this.iconBox).EndInit();
                }
                // Layout stays suspended until every control is added and the client size is set.
                // The explicit PerformLayout then applies it once.
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            /// <summary>
            /// Raises dismissed after the form has closed. The first subscriber is always this
            /// form's OnButtonClick, followed by any added through AddDismissed.
            /// </summary>
            private void OnFormClosed(object sender, FormClosedEventArgs e)
            {
                if (this.dismissed != null)
                {
                    this.dismissed(this, new EventArgs());
                }
            }

            /// <summary>
            /// The sound plays once, when the form first loads before it is shown.
            /// </summary>
            private void OnFormLoad(object sender, EventArgs e)
            {
                if (this.sound != null)
                {
                    this.sound.Play();
                }
            }

            /// <summary>
            /// Serves two kinds of sender: buttons on click, and the form itself through dismissed
            /// after closing. The type-name test below separates the two paths.
            /// </summary>
            private void OnButtonClick(object sender, EventArgs e)
            {
                // The sender's full type name is compared with a string-table entry. Only a sender
                // that matches takes the branch that reads a Button Name and closes the form.
                if (sender.GetType().ToString() == StringTable.GetText(678626))
                {
                    // Recorded before Close so that the close call, which re-enters this handler,
                    // knows a button already set the result.
                    this.buttonClicked = true;
                    string name = ((Button) sender).Name;
                    // Names are compared with the same string-table entries the constructor gave
                    // the buttons. Every OK button maps to OK and every Cancel button to Cancel,
                    // whichever slot it sat in.
                    if (name == StringTable.GetText(678480))
                    {
                        this.UserResponse = MBFDialogResult.OK;
                    }
                    else if (name == StringTable.GetText(678514))
                    {
                        this.UserResponse = MBFDialogResult.Cancel;
                    }
                    else if (name == StringTable.GetText(678552))
                    {
                        this.UserResponse = MBFDialogResult.Yes;
                    }
                    else if (name == StringTable.GetText(678584))
                    {
                        this.UserResponse = MBFDialogResult.No;
                    }
                    else if (name == StringTable.GetText(678346))
                    {
                        this.UserResponse = MBFDialogResult.Abort;
                    }
                    else if (name == StringTable.GetText(678386))
                    {
                        this.UserResponse = MBFDialogResult.Retry;
                    }
                    else if (name == StringTable.GetText(678434))
                    {
                        this.UserResponse = MBFDialogResult.Ignore;
                    }
                    else
                    {
                        // A button whose Name matches none of the entries still closes the form,
                        // with a result of None.
                        this.UserResponse = MBFDialogResult.None;
                    }
                    // Closing raises FormClosed, which calls this handler again through dismissed
                    // with the form as sender, reaching the else branches below.
                    this.Close();
                }
                else if (!this.buttonClicked)
                {
                    // The form closed without a button click, for example from the title bar, so
                    // the result is None.
                    this.UserResponse = MBFDialogResult.None;
                }
                else
                {
                    // A button already set UserResponse; this only clears the flag and leaves the
                    // result unchanged for Show to return.
                    this.buttonClicked = false;
                }
            }
        }
    }
}
