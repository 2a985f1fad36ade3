/*
 * Event data holding one DBT_SITE_INFO, set at construction and returned unchanged by GetSiteInfo.
 */
using System;
using DM037_V2.Model;

public sealed class SiteInfoEventArgs : EventArgs
{
    private DBT_SITE_INFO m_siteInfo;

    public SiteInfoEventArgs(DBT_SITE_INFO siteInfo)
    {
        m_siteInfo = siteInfo;
    }

    public DBT_SITE_INFO GetSiteInfo()
    {
        return m_siteInfo;
    }
}
