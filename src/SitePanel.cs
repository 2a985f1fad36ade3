using System;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Editor panel for one site (DBT_SITE_INFO, held in RadioDataStore.SiteInfos): its name, and its
/// receive and transmit frequency pairs, one row a pair, up to DBT_SITE_INFO.MaxFreqCount. The
/// site is the store's own record, so each edit is already in the store. A change of the pairs is
/// raised as SiteInfoEventArgs, so that MainForm2 takes the site off the channels whose pair left
/// it. MainForm2 sets its Name.
/// </summary>
public sealed class SitePanel : UserControl
{
    private readonly RecordView view = new RecordView();
    private readonly RecordGrid freqGrid = new RecordGrid();
    private DBT_SITE_INFO site;

    private event EventHandler<SiteInfoEventArgs> SiteInfoChanged;

    public SitePanel()
    {
        view.Dock = DockStyle.Top;
        view.Height = 40;
        freqGrid.Dock = DockStyle.Fill;
        Controls.Add(freqGrid);
        Controls.Add(view);
        Controls.Add(new AddRemoveButtons(OnAddClick, OnRemoveClick));
        freqGrid.RecordChanged += delegate { RaiseSiteInfoChanged(); };
    }

    public void AddListener(EventHandler<SiteInfoEventArgs> listener)
    {
        SiteInfoChanged += listener;
    }

    /// <summary>
    /// Shows the site with this id.
    /// </summary>
    public void LoadSite(RadioDataStore store, byte siteId)
    {
        foreach (DBT_SITE_INFO info in store.SiteInfos)
        {
            if (info.usId == siteId)
            {
                site = info;
                break;
            }
        }
        view.Bind(site, "usId");
        freqGrid.Bind(site.lstSiteFreq, typeof(DBT_SITE_FREQ));
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        if (site.lstSiteFreq.Count >= DBT_SITE_INFO.MaxFreqCount)
        {
            return;
        }
        site.lstSiteFreq.Add(new DBT_SITE_FREQ());
        freqGrid.Bind(site.lstSiteFreq, typeof(DBT_SITE_FREQ));
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        if (freqGrid.CurrentRow == null)
        {
            return;
        }
        site.lstSiteFreq.RemoveAt(freqGrid.CurrentRow.Index);
        freqGrid.Bind(site.lstSiteFreq, typeof(DBT_SITE_FREQ));
        RaiseSiteInfoChanged();
    }

    private void RaiseSiteInfoChanged()
    {
        if (SiteInfoChanged != null)
        {
            SiteInfoChanged(this, new SiteInfoEventArgs(site));
        }
    }
}
