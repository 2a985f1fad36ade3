using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for the tones, volumes, LEDs and key locks of the radio (DBT_UI_PROMPT). Each
/// edit is stored back with SetUiPrompts.
/// </summary>
public sealed class UiPromptPanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly RadioDataStore store;

    public UiPromptPanel(RadioDataStore store, DBT_UI_PROMPT prompts)
    {
        this.store = store;
        Name = StringLookup.fix(778231913);
        view.Dock = DockStyle.Fill;
        Controls.Add(view);
        view.Bind(prompts);
        view.RecordChanged += OnRecordChanged;
    }

    private void OnRecordChanged(object sender, EventArgs e)
    {
        store.SetUiPrompts((DBT_UI_PROMPT)view.Record);
    }
}
