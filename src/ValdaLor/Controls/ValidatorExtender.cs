/*
 * Adds two designer properties, "Required" and "RequiredErrorMessage", to certain input controls
 * through a WinForms extender component. It keeps every registered control and its message in one
 * dictionary, and the setters hook Disposed so that disposed controls drop out. Validate() walks
 * the registered controls in TabIndex order and first hands each one to ValidatePro handlers,
 * which may skip the built-in emptiness check or report their own failure. At the first failure it
 * shows a balloon tooltip with the message, raises ValidateError and stops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace ValdaLor.Controls
{
    /// <summary>
    /// ProvideProperty pairs each name with the GetX/SetX methods below, so the designer shows
    /// these properties on every control that CanExtend accepts.
    /// </summary>
    [ProvideProperty("Required", typeof(Control))]
    [ProvideProperty("RequiredErrorMessage", typeof(Control))]
    [DesignTimeVisible(true)]
    public class ValidatorExtender : Component, IExtenderProvider, IValidatorPro
    {
        /// <summary>
        /// Raised once for each checked control before the built-in checks; a handler can set
        /// PerformDefault false to skip them, or set ValidateOK false with an ErrorString to fail
        /// the control.
        /// </summary>
        public event EventHandler<ValidateProEventArgs> ValidatePro;


        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        IContainer components;

        /// <summary>
        /// Key is a registered control, value is its error message; the key being present is what
        /// makes a control required, and the message may be "" when it was added through
        /// SetRequired.
        /// </summary>
        Dictionary<Control, string> controls;
        /// <summary>
        /// One tooltip is shared by all controls and is created inside components, so disposing
        /// that container disposes it too.
        /// </summary>
        ToolTip toolTip;

        /// <summary>
        /// Duration in milliseconds passed to every ToolTip.Show call.
        /// </summary>
        private int tipDelay;

        public ValidatorExtender()
        {
            components = new Container();
            controls = new Dictionary<Control, string>();
            toolTip = new ToolTip(components);
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.OwnerDraw = true;

            // Matches the DefaultValue(2000) attribute, so the designer writes TipDelay only when
            // it differs.
            TipDelay = 2000;

        }

        /// <summary>
        /// Designer code passes the form's container here, so the extender is disposed together
        /// with the form.
        /// </summary>
        public ValidatorExtender(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (components != null & disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        [DefaultValue(2000), Category("Misc"), Browsable(true)]
        public int TipDelay
        {
            get
            {
                return tipDelay;
            }

            set { tipDelay = value; }
        }


        /// <summary>
        /// With no handlers attached the args keep their defaults (ValidateOK true, PerformDefault
        /// true), so only the built-in checks apply.
        /// </summary>
        void OnValidatePro(ValidateProEventArgs  e) {

            if (ValidatePro != null) { 
            
                ValidatePro(this, e);
            }
        }


        #region IExtenderProvider 成员

        /// <summary>
        /// The type tests use "is", so subclasses of the listed controls are accepted as well; any
        /// control that implements IValidatorPro is refused.
        /// </summary>
        bool IExtenderProvider.CanExtend(object extendee)
        {

            return (extendee is EasyMultiColumnComboBox ||
                extendee is ValdaLor.EasyMaskedTextBox.EasyTimePicker  ||
                extendee is EasyDateTime ||
               extendee is TextBox || extendee is ComboBox || extendee is DataGridView || extendee is ListView || extendee is ListBox || extendee is TreeView || extendee is NumericUpDown) && !(extendee is IValidatorPro);
        }

        /// <summary>
        /// True adds an entry with an empty message only if none exists, keeping any message
        /// already set; false removes the entry and its message. For example, message "X" followed
        /// by Required=false leaves GetRequiredErrorMessage returning "". Subscribing only on a new
        /// entry avoids duplicate Disposed handlers, and the removal with a fresh delegate works
        /// because delegates compare by target and method.
        /// </summary>
        [Category("Validation")
            , DisplayName("Required")
            , DefaultValue(false)
            , Browsable(true)]
        public void SetRequired(Control extendee, bool value)
        {
            if (value)
            {
                if (!controls.ContainsKey(extendee))
                {
                    controls.Add(extendee, "");
                    extendee.Disposed += new EventHandler(extendee_Disposed);
                }
            }
            else
            {
                extendee.Disposed -= new EventHandler(extendee_Disposed);
                controls.Remove(extendee);
            }
        }

        [Category("Validation")
            , DisplayName("Required")
            , DefaultValue(false)
            , Browsable(true)]
        public bool GetRequired(Control extendee)
        {
            if (controls.ContainsKey(extendee))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        [Category("Validation")
            , DisplayName("ErrorMessage")
            , DefaultValue("")
            ,
            Editor("System.ComponentModel.Design.MultilineStringEditor", typeof(System.Drawing.Design.UITypeEditor))
            , Browsable(true)]
        public void SetRequiredErrorMessage(Control extendee, string value)
        {
            if (value == "")
            {
                if (controls.ContainsKey(extendee))
                {
                    extendee.Disposed -= new EventHandler(extendee_Disposed);
                    controls.Remove(extendee);
                }

            }
            else
            {
                if (!controls.ContainsKey(extendee))
                {
                    controls.Add(extendee, value);
                    extendee.Disposed += new EventHandler(extendee_Disposed);
                }
                else
                {
                    controls[extendee] = value;
                }
            }
        }

        /// <summary>
        /// Keeps Validate from reading a disposed control; removing a key that is already gone does
        /// nothing.
        /// </summary>
        void extendee_Disposed(object sender, EventArgs e)
        {
            controls.Remove((Control)sender);
        }

        [Category("Validation")
            , DisplayName("ErrorMessage")
            , DefaultValue("")
            ,
            Editor("System.ComponentModel.Design.MultilineStringEditor", typeof(System.Drawing.Design.UITypeEditor))
            , Browsable(true)]
        public string GetRequiredErrorMessage(Control extendee)
        {
            if (controls.ContainsKey(extendee))
            {
                return controls[extendee];
            }
            else
            {
                return "";
            }
        }



        /// <summary>
        /// The failing control is passed as sender, not the extender.
        /// </summary>
        void OnValidateError(Control control, ValidateEventArgs e) {

            if (ValidateError != null) { 
            
                ValidateError(control, e);
            
            }
        }

        public event EventHandler<ValidateEventArgs> ValidateError;

        /// <summary>
        /// Returns false at the first failing control and true when all of them pass; an empty
        /// dictionary returns true at once. tabIndex counts up from 0 and each step scans the whole
        /// dictionary for controls with that index, while visited counts every control found,
        /// skipped ones included. Example: indexes 0, 5, 5 give visited 1 at step 0, nothing for
        /// steps 1–4, and 3 at step 5, where the loop ends. Controls that share a TabIndex,
        /// including controls under different parents, come in dictionary order.
        /// </summary>
        public bool Validate()
        {
            int count = controls.Count;
            int visited = 0;
            int tabIndex = -1;

            while (visited < count)
            {
                tabIndex++;

                foreach (KeyValuePair<Control, string> item in controls.Where(x => x.Key.TabIndex == tabIndex))
                {
                    visited++;

                    // Disabled controls and controls with CausesValidation false are counted as
                    // visited but get neither ValidatePro nor any check.
                    if (!item.Key.Enabled)
                    {
                        continue;
                    }

                    if (!item.Key.CausesValidation)
                    {

                        continue;
                    }

                    var obj = new ValidateProEventArgs(item.Key);
                    OnValidatePro(obj);
                    // Built-in checks: a non-ReadOnly TextBox with empty Text, a ComboBox or
                    // ListBox with SelectedIndex -1, a DataGridView with no selected rows, a
                    // ListView with no selected items, and a NumericUpDown with value 0. Controls
                    // that match none of these branches, such as a TreeView, can fail only through
                    // ValidatePro.
                    if (obj.PerformDefault)
                    {
                        //判断文本框是否为空
                        if (item.Key is TextBox)
                        {
                            TextBox obj1 = (TextBox)item.Key;
                            if (!obj1.ReadOnly && obj1.Text == "")
                            {
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                OnValidateError(item.Key, new ValidateEventArgs(null));
                                return false;
                            }



                        }
                        //判断下拉菜单列表是否为空
                        else if (item.Key is ComboBox)
                        {
                            ComboBox obj1 = (ComboBox)item.Key;
                            if (obj1.SelectedIndex == -1)
                            {
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                OnValidateError(item.Key, new ValidateEventArgs(null));
                                return false;
                            }
                        }
                        //判断DATAGRID
                        else if (item.Key is DataGridView)
                        {
                            DataGridView obj1 = (DataGridView)item.Key;
                            if (obj1.SelectedRows.Count == 0)
                            {
                                // Location is relative to the parent, so the tip is anchored to
                                // the parent at the grid's centre; a grid at (10,20) sized 200x100
                                // gives point (110,70).
                                var point = new System.Drawing.Point(item.Key.Location.X + (item.Key.Width / 2), item.Key.Location.Y + (item.Key.Height / 2));
                                toolTip.Show(item.Value, item.Key.Parent, point, TipDelay);
                                toolTip.Show(item.Value, item.Key.Parent, point, TipDelay);
                                OnValidateError(item.Key, new ValidateEventArgs(null));
                                return false;
                            }
                        }
                        //判断LISTVIEW
                        else if (item.Key is ListView)
                        {
                            ListView obj1 = (ListView)item.Key;
                            if (obj1.SelectedItems.Count == 0)
                            {
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                OnValidateError(item.Key, new ValidateEventArgs(null));
                                return false;
                            }
                        }
                        //判断LISTBOX
                        else if (item.Key is ListBox)
                        {
                            ListBox obj1 = (ListBox)item.Key;
                            if (obj1.SelectedIndex == -1)
                            {
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                OnValidateError(item.Key, new ValidateEventArgs(null));
                                return false;

                            }
                        }
                        //判断数字选择框
                        else if (item.Key is NumericUpDown)
                        {
                            NumericUpDown obj1 = (NumericUpDown)item.Key;
                            if (obj1.Value == 0)
                            {
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                toolTip.Show(item.Value, item.Key, TipDelay);
                                OnValidateError(item.Key, new ValidateEventArgs(null));
                                return false;

                            }
                        }
                    }


                    // Checked after the built-in checks, so a built-in failure returns first and
                    // uses the registered message.
                    if (!obj.ValidateOK)
                    {

                        Control control;
                        System.Drawing.Point point;
                        if (item.Key is DataGridView)
                        {

                            control = item.Key.Parent;
                            point = new System.Drawing.Point(item.Key.Location.X + (item.Key.Width / 2), item.Key.Location.Y + (item.Key.Height / 2));

                        }
                        else
                        {
                            control = item.Key;
                            // For other controls the point is the centre in the control's own
                            // client coordinates.
                            point = new System.Drawing.Point(item.Key.Width / 2, item.Key.Height / 2);


                        }

                        // A non-empty ErrorString from the handler replaces the registered
                        // message.
                        string str = string.IsNullOrEmpty(obj.ErrorString) ? item.Value : obj.ErrorString;
                        toolTip.Show(str, control, point, TipDelay);
                        toolTip.Show(str, control, point, TipDelay);
                        OnValidateError(item.Key, new ValidateEventArgs(null));
                        return false;
                    }





                }



            }
            return true;

        }


        #endregion
    }



    /// <summary>
    /// Value is set only through the constructor, and Validate always passes null.
    /// </summary>
    public class ValidateEventArgs : EventArgs
    {
        public ValidateEventArgs(object value)
        {
            this.Value = value;
            ExceptionSuppress = false;
        }

        public object Value { get; private set; }
        /// <summary> 异常抑制
        /// 当该属性为true时，验证失败不出现错误提示。
        /// </summary>
        public bool ExceptionSuppress { get; set; }
    }


    /// <summary>
    /// A fresh instance means "passed, run the built-in checks, no custom message".
    /// </summary>
    public class ValidateProEventArgs : EventArgs 
    {

        public string ErrorString { get; set; }
        public bool ValidateOK { get; set; }
        public bool PerformDefault { get; set; }

        /// <summary>
        /// Set only by the Control constructor; the parameterless constructor leaves it null.
        /// </summary>
        public Control Control { get; private set; }

        public ValidateProEventArgs() { 
        
        
            ValidateOK = true;
            PerformDefault = true;
            this.ErrorString = "";
        }


        /// <summary>
        /// Chains to this() so the defaults are set before Control is assigned.
        /// </summary>
        public ValidateProEventArgs(Control control) : this()
        {


            this.Control = control;
           
        }

    }
}
