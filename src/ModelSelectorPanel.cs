/*
 * Lets the user pick a product model, a function text and, for some models, a sale-lock option
 * whose GPS, Bluetooth and mPower checkboxes form a 3-bit value. A model change rebinds the
 * function list, shows or hides the HighVer and option rows, and notifies subscribers through two
 * private events. The isLoaded flag is shared by every handler: while it is true, the model
 * handler returns at once and no selection notification is raised, so programmatic rebinding
 * doesn't cascade. Callers read the result through GetModelCode, GetSelectedModel, GetOptionBits
 * and GetOptionalFunction, which need a model to be selected first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DM037_V2.Model;

#region public sealed partial class ModelSelectorPanel

public sealed partial class ModelSelectorPanel : UserControl
{
    #region delegates

    public delegate void OptionVisibilityHandler(bool visible);

    public delegate void SelectionChangedHandler(string modelCode, int optionBits, string functionName);

    #endregion

    #region private or public action members

    #region private event OptionVisibilityHandler OnPrevenShowHighVer

    /// <summary>
    /// Raised with true when the option layout is shown and false when it is hidden; one model
    /// change can raise it more than once.
    /// </summary>
    private event OptionVisibilityHandler OnPrevenShowHighVer;

    #endregion

    #region private event SelectionChangedHandler OnModelCodeChanged

    /// <summary>
    /// Carries the model code, the 3-bit checkbox value and the selected function text; it is
    /// raised only while isLoaded is false.
    /// </summary>
    private event SelectionChangedHandler OnModelCodeChanged;

    #endregion

    #endregion

    #region private or public members

    private ModelCatalog modelConfigure = new ModelCatalog();
    private RadioProgrammer radioProgrammer = new RadioProgrammer();
    private OptionCatalog optionsFunctionConfigure = new OptionCatalog();
    /// <summary>
    /// Guard flag. While it is true, OnCboProductModelSelectedIndexChanged does nothing and no
    /// handler raises OnModelCodeChanged.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Set when the custom option entry turns on AutoCheck, so that the next option change turns
    /// AutoCheck off again.
    /// </summary>
    private bool isCustomSelection;
    private DM037_V2.Model.Model oldModelCode;

    /// <summary>
    /// Function text that SelectFunction asks for; it is applied again each time cboModelCode is
    /// rebound.
    /// </summary>
    private string saleLockDefaultStrV2;

    /// <summary>
    /// Index of the last model that was applied; LoadModels falls back to it when the requested
    /// model is not in the new list.
    /// </summary>
    private int selectedIndex;

    #endregion

    #region public ModelSelectorPanel()

    public ModelSelectorPanel()
    {
        InitializeComponent();
    }

    #endregion

    #region ---- APIs ----

    #region public void SubscribeOptionVisibility(OptionVisibilityHandler handler)

    public void SubscribeOptionVisibility(OptionVisibilityHandler handler)
    {
        OnPrevenShowHighVer += handler;
    }

    #endregion

    #region public void UnsubscribeOptionVisibility(OptionVisibilityHandler handler)

    public void UnsubscribeOptionVisibility(OptionVisibilityHandler handler)
    {
        OnPrevenShowHighVer -= handler;
    }

    #endregion

    #region public void SubscribeSelectionChanged(SelectionChangedHandler handler)

    public void SubscribeSelectionChanged(SelectionChangedHandler handler)
    {
        OnModelCodeChanged += handler;
    }

    #endregion

    #region public void UnsubscribeSelectionChanged(SelectionChangedHandler handler)

    public void UnsubscribeSelectionChanged(SelectionChangedHandler handler)
    {
        OnModelCodeChanged -= handler;
    }

    #endregion

    #region public String GetModelCode()

    public string GetModelCode()
    {
        return ModelCodeString;
    }

    #endregion

    #region public DM037_V2.Model.Model GetSelectedModel()

    /// <summary>
    /// Requires a model to be selected, because HasR7F is read straight away. For an R7F model,
    /// HighVer index 0 returns the combo item itself, and any other index returns the catalog model
    /// found by the same ModelCode.
    /// </summary>
    public DM037_V2.Model.Model GetSelectedModel()
    {
        DM037_V2.Model.Model strResult = cboModelName.SelectedItem as DM037_V2.Model.Model;
        if (strResult.HasR7F)
        {
            if (cboHighVer.SelectedIndex == 0)
            {
                return strResult;
            }
            else
            {
                return modelConfigure.GetModelByCode(strResult.ModelCode);
            }
        }
        return strResult;
    }

    #endregion

    #region public void SelectModel(DM037_V2.Model.Model value)

    /// <summary>
    /// Returns at once on null. Otherwise it binds only the models that GetProductModels returns
    /// for value.ProductName, with isIDE false, so it relies on that lookup finding a match.
    /// </summary>
    public void SelectModel(DM037_V2.Model.Model value)
    {
        if (value == null)
        {
            return;
        }

        List<DM037_V2.Model.Model> models = GetProductModels(value.ProductName, false);

        cboModelName.DisplayMember = StringLookup.ModelCode;
        cboModelName.ValueMember = StringLookup.ModelCode2;
        cboModelName.DataSource = models;

        // A single match is selected and locked. With two matches, as for the
        // PresetModel09/PresetModel10 pair, the combo stays enabled and the entry whose value
        // member equals value.ModelCode is chosen.
        if (models.Count == 1)
        {
            cboModelName.Enabled = false;
            cboModelName.SelectedIndex = 0;
        }
        else
        {
            cboModelName.Enabled = true;
            cboModelName.SelectedValue = value.ModelCode;
        }
    }

    #endregion

    #region public string GetSelectedFunctionName()

    /// <summary>
    /// Returns null when the function combo is empty or its item is not a string.
    /// </summary>
    public string GetSelectedFunctionName()
    {
        return cboModelCode.SelectedItem as string;
    }

    #endregion

    #region public void SelectFunction(string value)

    /// <summary>
    /// Stores the text first, so later rebinds of cboModelCode keep choosing it too, and then
    /// selects it now if a prefix match exists.
    /// </summary>
    public void SelectFunction(string value)
    {
        saleLockDefaultStrV2 = value;
        ResetSaleLockId(value);
    }

    #endregion

    #region public Int32 GetOptionBits()

    /// <summary>
    /// The value is 0 to 7, with GPS in bit 0, BT in bit 1 and MPower in bit 2; for example GPS and
    /// MPower checked give 1|4 = 5.
    /// </summary>
    public Int32 GetOptionBits()
    {
        return saleLockIndex();
    }

    #endregion

    #region public OptionalFunction GetOptionalFunction()

    /// <summary>
    /// Null for models without an option function. Otherwise the option combo's code is looked up
    /// in the option catalog.
    /// </summary>
    public OptionalFunction GetOptionalFunction()
    {
        if (GetSelectedModel().HasOptionFunction)
        {
            Int32 codeNumber = (Int32)cboOptionFunctions.SelectedValue;

            // 67 is the code that InitUIModelCodeHighVer6 gives the custom entry, so the checkbox
            // bits are used in its place; for example GPS and BT checked make the lookup use 3.
            if (codeNumber == 67)
            {
                codeNumber = saleLockIndex();
            }

            return optionsFunctionConfigure.GetOptionalFunction(codeNumber);
        }
        return null;
    }

    #endregion

    #region public Int32 GetFunctionIndex()

    public Int32 GetFunctionIndex()
    {
        return cboModelCode.SelectedIndex;
    }

    #endregion

    #region public Int32 GetModelIndex()

    public Int32 GetModelIndex()
    {
        return cboModelName.SelectedIndex;
    }

    #endregion

    #region public Boolean IsReady()

    public bool IsReady()
    {
        return true;
    }

    #endregion

    #region public void SetControlsEnabled(Boolean editMode)

    /// <summary>
    /// Enables or disables the model, function and option combos and the three checkboxes together;
    /// cboHighVer is not part of this set.
    /// </summary>
    public void SetControlsEnabled(bool editMode)
    {
        CbIsEnabled(editMode);
    }

    #endregion

    #region public void SetModelComboEnabled(Boolean editMode)

    /// <summary>
    /// Inverted: passing true disables the model combo.
    /// </summary>
    public void SetModelComboEnabled(bool editMode)
    {
        cboModelName.Enabled = !editMode;
    }

    #endregion

    #region public void LoadModels(DM037_V2.Model.Model model, bool refresh)

    public void LoadModels(DM037_V2.Model.Model model, bool refresh)
    {
        List<DM037_V2.Model.Model> models = modelConfigure.GetAllModels();
        // Setting DataSource and SelectedIndex raises SelectedIndexChanged, and the flag makes
        // that handler return so the dependent controls are rebuilt only once, below.
        isLoaded = true;

        cboModelName.DisplayMember = StringLookup.ModelCode;
        cboModelName.ValueMember = StringLookup.ModelCode2;
        cboModelName.DataSource = models;

        if (models.Count == 1)
        {
            cboModelName.Enabled = false;
            cboModelName.SelectedIndex = 0;
        }
        else
        {
            cboModelName.Enabled = true;
            // Selects the requested model. Without a match, the index remembered from the last
            // model change or from OnLoad is restored when it is valid in the new list.
            int modelIndex = models.IndexOf(model);
            cboModelName.SelectedIndex = modelIndex >= 0 ? modelIndex : (selectedIndex >= 0 && selectedIndex < models.Count ? selectedIndex : 0);
        }

        // The flag must be cleared before the explicit call, or the handler would return without
        // rebuilding the function list or notifying subscribers.
        isLoaded = false;
        OnCboProductModelSelectedIndexChanged(null, null);
    }

    #endregion

    #endregion

    #region ---- Loaded ----

    #region private void OnLoad(Object sender, EventArgs e)

    /// <summary>
    /// Runs once on Load. It localises the labels, binds the displayed models, applies the HighVer
    /// layout and then the model-dependent UI.
    /// </summary>
    private void OnLoad(Object sender, EventArgs e)
    {
        try
        {
            isLoaded = true;
            cboOptionFunctions.ValueMember = StringLookup.OptionValueMember;
            cboOptionFunctions.DisplayMember = StringLookup.OptionDisplayMember;
            lblCountry.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.Country]);
            lblOptionFunctions.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.HighVersion]);
            lblModel.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.ProductModel]);
            lblSaleLock.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.SaleLock]);

            cboModelName.DisplayMember = StringLookup.ModelCode;
            cboModelName.DataSource = modelConfigure.GetDisplayedModels();
            // Selects the second displayed model. With fewer than two models this setter throws,
            // and the catch ends loading with isLoaded cleared.
            cboModelName.SelectedIndex = 1;
            selectedIndex = cboModelName.SelectedIndex;
            chkGPS.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.HighVersionGPS]);
            chkBT.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.HighVersionBluetooth]);
            chkMPower.Text = String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.HighVersionmPower]);
            OnCboHighVerIndexChanged(null, null);
            // Turns AutoCheck off, so the checkboxes change only through code until the custom
            // option entry is chosen.
            CbAutoSelect(false);
            isLoaded = false;
            OnCboProductModelSelectedIndexChanged(null, null);
        }
        catch
        {
            // Clearing the flag here keeps a failed load from leaving every later model change
            // ignored.
            isLoaded = false;
        }
    }

    #endregion

    #endregion

    #region ---- Private ----

    #region private void ResetSaleLockId(string value)

    /// <summary>
    /// FindString does a case-insensitive prefix match. When nothing matches (-1), the current
    /// selection is kept.
    /// </summary>
    private void ResetSaleLockId(string value)
    {
        Int32 index = this.cboModelCode.FindString(value);
        if (index != -1)
        {
            this.cboModelCode.SelectedIndex = index;
        }
    }

    #endregion

    #region private List<DM037_V2.Model.Model> GetProductModels(String value, bool isIDE)

    /// <summary>
    /// Returns a preset pair when value names either member of a pair; the PresetModel02/05 pair
    /// applies only when isIDE is true. Otherwise it returns a one-element list with the first
    /// catalog model whose ProductName equals value, or null if none does.
    /// </summary>
    private List<DM037_V2.Model.Model> GetProductModels(String value, bool isIDE)
    {
        if (isIDE)
        {
            if ((value.Equals(ModelCatalog.PresetModel02.ProductName)) || (value.Equals(ModelCatalog.PresetModel05.ProductName)))
            {
                List<DM037_V2.Model.Model> models = new List<DM037_V2.Model.Model>();
                models.Add(ModelCatalog.PresetModel02);
                models.Add(ModelCatalog.PresetModel05);
                return models;
            }
        }

        if ((value.Equals(ModelCatalog.PresetModel09.ProductName)) || (value.Equals(ModelCatalog.PresetModel10.ProductName)))
        {
            List<DM037_V2.Model.Model> models = new List<DM037_V2.Model.Model>();
            models.Add(ModelCatalog.PresetModel09);
            models.Add(ModelCatalog.PresetModel10);
            return models;
        }

        #region 默认情况

        {
            List<DM037_V2.Model.Model> models = new List<DM037_V2.Model.Model>();

            foreach (var model in modelConfigure.GetAllModels())
            {
                if (value.Equals(model.ProductName))
                {
                    models.Add(model);
                    return models;
                }
            }

            return null;
        }

        #endregion
    }

    #endregion

    #region private void OnCboProductModelSelectedIndexChanged(Object sender, EventArgs e)

    /// <summary>
    /// Main path for a model change: it rebinds the function list, sets the HighVer and option
    /// layout, and notifies subscribers once at the end.
    /// </summary>
    private void OnCboProductModelSelectedIndexChanged(Object sender, EventArgs e)
    {
        if (isLoaded)
        {
            return;
        }

        DM037_V2.Model.Model defaultModelCode = cboModelName.SelectedItem as DM037_V2.Model.Model;
        if (defaultModelCode != null)
        {//存在型号标记为基线
            // The flag is held while DataSource and cboHighVer are changed, because those setters
            // raise their own SelectedIndexChanged handlers again.
            isLoaded = true;

            oldModelCode = defaultModelCode;

            selectedIndex = cboModelName.SelectedIndex;//获取当前已经有的选项

            this.cboModelCode.DataSource = this.modelConfigure.GetFrequencyRangeTexts();
            // A fresh binding falls back to index 0 when it has no selection. If the selection
            // differs from the stored function text, that text is selected again.
            object saleLockDefaultValue = this.cboModelCode.SelectedItem;
            if (saleLockDefaultValue == null)
            {
                this.cboModelCode.SelectedIndex = 0;
            }
            else
            {
                if (!saleLockDefaultValue.ToString().Equals(saleLockDefaultStrV2))
                {
                    ResetSaleLockId(saleLockDefaultStrV2);
                }
            }

            #region 高版本
            if (defaultModelCode.HasR7F)
            {
                lblOptionFunctions.Visible = cboHighVer.Visible = true;
                // Setting index 1 raises OnCboHighVerIndexChanged, which for an R7F model switches
                // to the option layout.
                cboHighVer.SelectedIndex = 1;
            }
            else
            {
                lblOptionFunctions.Visible = cboHighVer.Visible = false;
            }

            #endregion

            #region 是否含有高版本标记
            if (defaultModelCode.HasOptionFunction)
            {
                InitUIModelCodeHighVer6();
            }
            else
            {
                InitUIModelCode();
            }
            #endregion

            if (OnPrevenShowHighVer != null)
            {
                OnPrevenShowHighVer(defaultModelCode.HasOptionFunction);
            }

            // Applies the HighVer rules again, so an R7F model's layout finally depends on both
            // the HighVer index and HasOptionFunction.
            OnCboHighVerIndexChanged(null, null);
            isLoaded = false;
            // isLoaded is false here, so the check reduces to whether any subscriber exists; the
            // event is raised after the UI is fully rebuilt.
            if (!isLoaded && OnModelCodeChanged != null)
            {
                OnModelCodeChanged(defaultModelCode.ModelCode, GetOptionBits(), GetSelectedFunctionName());
            }
        }
        else
        {//不存在将显示的型号
            // No model is selected, so the function list is emptied.
            cboModelCode.DataSource = null;
        }
    }

    #endregion

    #region private void InitUIModelCodeHighVer6()

    /// <summary>
    /// Builds the option list from the phone sale-lock presets plus one custom entry. It shows the
    /// option row and the checkboxes, and grows the panel to 310x170.
    /// </summary>
    private void InitUIModelCodeHighVer6()
    {
        List<KeyValuePair<Int32, String>> keyValues = new List<KeyValuePair<Int32, String>>();
        Int32 count = OptionCatalog.PhoneSaleLockItems.Count;

        for (Int32 i = 0; i < count; i++)
        {
            OptionalFunction info = OptionCatalog.PhoneSaleLockItems[i];
            keyValues.Add(new KeyValuePair<Int32, String>(info.CodeNumber, info.Description));
        }

        // The custom entry goes last with code 67. OnCboOptionFunctionsSelectedIndexChanged treats
        // any code that is not a preset as custom.
        keyValues.Add(new KeyValuePair<Int32, String>(67, String.Format(StringLookup.BF8250M4A, ModelCatalog.LocalizedStrings[StringLookup.High6])));

        this.cboOptionFunctions.DataSource = keyValues;
        this.cboOptionFunctions.SelectedValue = OptionCatalog.CustomerSaleLockItem.CodeNumber;
        if ((this.cboOptionFunctions.SelectedValue == null) && (this.cboOptionFunctions.Items.Count > 0))
            this.cboOptionFunctions.SelectedItem = 0;
        this.cboOptionFunctions.SelectedIndex = 4;

        this.lblSaleLock.Visible = this.cboOptionFunctions.Visible = true;
        this.chkBT.Visible = this.chkGPS.Visible = this.chkMPower.Visible = true;

        this.Size = new Size(310, 170);

        if (OnPrevenShowHighVer != null)
            OnPrevenShowHighVer(true);
    }

    #endregion

    #region private void InitUIModelCode()

    /// <summary>
    /// Hides the option row and the checkboxes, and shrinks the panel to 310x70.
    /// </summary>
    private void InitUIModelCode()
    {
        this.lblSaleLock.Visible = this.cboOptionFunctions.Visible = false;
        this.chkBT.Visible = this.chkGPS.Visible = this.chkMPower.Visible = false;

        this.Size = new Size(310, 70);

        if (OnPrevenShowHighVer != null)
            OnPrevenShowHighVer(false);
    }

    #endregion

    #region private void OnCboOptionFunctionsSelectedIndexChanged(Object sender, EventArgs e)

    /// <summary>
    /// A preset code copies that preset's GPS, BT and MPower flags into the checkboxes and locks
    /// them. Any other code clears the checkboxes and lets the user set them.
    /// </summary>
    private void OnCboOptionFunctionsSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Coming from the custom entry, AutoCheck is turned off before the new choice is applied,
        // so preset entries cannot be toggled by the user.
        if (isCustomSelection == true)
        {
            isCustomSelection = false;
            CbAutoSelect(false);
        }

        object saleLockValue = this.cboOptionFunctions.SelectedValue;
        if (saleLockValue == null)
        {
            this.cboOptionFunctions.SelectedIndex = 0;
        }
        // SelectedValue is unboxed as Int32, so the bound value member must be the integer code of
        // the key-value pairs.
        Int32 value = (Int32)this.cboOptionFunctions.SelectedValue;
        Boolean foundFlag = true;

        foreach (var item in OptionCatalog.PhoneSaleLockItems)
        {
            if (value == item.CodeNumber)
            {
                foundFlag = false;
                // foundFlag is cleared for every matching preset, so any match counts as a preset
                // selection.
                UpdataPhoneSaleLock1(item); 
            }
        }

        if (foundFlag)
        {
            UpdataUIPhoneSaleLock6();
        }
        else
        {
            this.chkGPS.Enabled = this.chkBT.Enabled = this.chkMPower.Enabled = false;
        }

        if (!isLoaded && OnModelCodeChanged != null)
        {
            OnModelCodeChanged(GetSelectedModel().ModelCode, GetOptionBits(), GetSelectedFunctionName());
        }
    }

    #endregion

    #region private void UpdataPhoneSaleLock1(OptionalFunction item)

    private void UpdataPhoneSaleLock1(OptionalFunction item)
    {
        this.chkGPS.Checked = item.GPSFunction;
        this.chkBT.Checked = item.BluetoothFunction;
        this.chkMPower.Checked = item.MPowerFunction;
    }
    #endregion

    #region private void UpdataUIPhoneSaleLock6()

    /// <summary>
    /// Custom entry: it turns on AutoCheck and enables the checkboxes, and every box starts
    /// unchecked, which is option value 0.
    /// </summary>
    private void UpdataUIPhoneSaleLock6()
    {
        isCustomSelection = true;
        CbAutoSelect(true);
        this.chkGPS.Enabled = this.chkBT.Enabled = this.chkMPower.Enabled = true;
        this.chkGPS.Checked = this.chkBT.Checked = this.chkMPower.Checked = false;
    }
    #endregion

    #region private void CbAutoSelect(bool isSelect)

    /// <summary>
    /// While AutoCheck is false, clicking a checkbox does not change its Checked state.
    /// </summary>
    private void CbAutoSelect(bool isSelect)
    {
        this.chkBT.AutoCheck = isSelect;
        this.chkGPS.AutoCheck = isSelect;
        this.chkMPower.AutoCheck = isSelect;
    }
    #endregion

    #region private void CbIsEnabled(bool isEnabled)

    private void CbIsEnabled(bool isEnabled)
    {
        this.cboModelName.Enabled = isEnabled;
        this.cboModelCode.Enabled = isEnabled;
        this.cboOptionFunctions.Enabled = isEnabled;
        this.chkGPS.Enabled = isEnabled;
        this.chkBT.Enabled = isEnabled;
        this.chkMPower.Enabled = isEnabled;
    }
    #endregion

    #region private String ModelCodeString

    /// <summary>
    /// Needs a selected model. It returns null when no function text is selected, and the plain
    /// ModelCode for models without an option function.
    /// </summary>
    private String ModelCodeString
    {
        get
        {
            DM037_V2.Model.Model strModel = cboModelName.SelectedItem as DM037_V2.Model.Model;
            String modelCode = strModel.ModelCode;
            String andsn = cboModelCode.SelectedItem as String;

            if (andsn != null)
            {
                if (strModel.HasOptionFunction)
                {
                    Int32 codeNumber = saleLockIndex();
                    // The last character of the model code is replaced by the single ASCII
                    // character whose code is the 0 to 7 bit value; for example, bits 5 give byte
                    // 5.
                    String result = modelCode.Substring(0, modelCode.Length - 1) + ASCIIEncoding.ASCII.GetString(new byte[] { (Byte)codeNumber });
                    return result;
                }
                return modelCode;
            }
            return null;
        }
    }

    #endregion

    #region private Int32 saleLockIndex()

    /// <summary>
    /// Each checkbox sets one bit: GPS is 1, BT is 2 and MPower is 4. All three checked give 7;
    /// none checked gives 0.
    /// </summary>
    private Int32 saleLockIndex()
    {
        Int32 index = 0;
        if (this.chkGPS.Checked == true) index |= (1 << 0);
        if (this.chkBT.Checked == true) index |= (1 << 1);
        if (this.chkMPower.Checked == true) index |= (1 << 2);
        return index;
    }

    #endregion

    #region private void OnCboProductModelCodeSelectedIndexChanged(Object sender, EventArgs e)

    /// <summary>
    /// A function change only notifies subscribers; the layout stays the same.
    /// </summary>
    private void OnCboProductModelCodeSelectedIndexChanged(Object sender, EventArgs e)
    {
        DM037_V2.Model.Model strModel = cboModelName.SelectedItem as DM037_V2.Model.Model;
        if (strModel != null)
        {
            if (!isLoaded && OnModelCodeChanged != null)
            {
                OnModelCodeChanged(GetSelectedModel().ModelCode, GetOptionBits(), GetSelectedFunctionName());
            }
        }
    }

    #endregion

    #region private void OnCboHighVerIndexChanged(Object sender, EventArgs e)

    /// <summary>
    /// Picks the layout for the selected model. An R7F model gets the option layout when HighVer
    /// index 1 is selected or the model has an option function; a model with HightVer set always
    /// gets it; any other model gets the plain layout.
    /// </summary>
    private void OnCboHighVerIndexChanged(Object sender, EventArgs e)
    {
        DM037_V2.Model.Model strModel = cboModelName.SelectedItem as DM037_V2.Model.Model;
        if (strModel != null)
        {
            if (strModel.HasR7F)
            {
                // For example, an R7F model with HighVer index 0 and no option function falls
                // through to the plain layout.
                if (cboHighVer.SelectedIndex == 1 || strModel.HasOptionFunction)
                {
                    InitUIModelCodeHighVer6();
                    return;
                }
            }
            else if (strModel.HightVer)
            {
                InitUIModelCodeHighVer6();
                return;
            }
            InitUIModelCode();
        }
        // The option-layout branches return before this point, so only the plain-layout path, or
        // the case with no model, reaches the notification.
        if (!isLoaded && OnModelCodeChanged != null)
        {
            OnModelCodeChanged(GetSelectedModel().ModelCode, GetOptionBits(), GetSelectedFunctionName());
        }
    }

    #endregion

    #endregion
}

#endregion
