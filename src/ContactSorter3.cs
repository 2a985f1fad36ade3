using DM037_V2.Model;
using System;
using System.Collections.Generic;

public sealed class ContactSorter3<T>
{
    private IList<DM037_V2.Model.DBT_5TONE_CONTACT> list;
    private string propertyName;
    private bool sortBy;
    private FiveToneContactHelper fiveToneHelper = new FiveToneContactHelper();
    private ModelCatalog modelCatalog = new ModelCatalog();

    public ContactSorter3(IList<DM037_V2.Model.DBT_5TONE_CONTACT> list, string propertyName, bool sortBy)
    {
        this.List = list;
        this.PropertyName = propertyName;
        this.SortBy = sortBy;
    }

    public ContactSorter3(IList<DM037_V2.Model.DBT_5TONE_CONTACT> list, string propertyName)
    {
        this.List = list;
        this.PropertyName = propertyName;
        // Without an explicit direction, SortBy is true, which sorts ascending.
        this.SortBy = true;
    }

    /// <summary>
    /// Insertion sort that reorders the given list in place and returns that same instance. A null
    /// list throws on Count.
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_CONTACT> SortContacts()
    {
        if (this.List.Count == 0)
        {
            return this.List;
        }
        for (int i = 1; i < this.List.Count; i++)
        {
            DM037_V2.Model.DBT_5TONE_CONTACT res = this.List[i];
            int num3 = i;
            // Compare(prev, res) < 0 moves res up, so SortBy true gives ascending order and false
            // gives descending. The strict test leaves equal keys in their original order.
            while ((num3 > 0) && (this.Compare(this.List[num3 - 1], res) < 0))
            {
                this.List[num3] = this.List[num3 - 1];
                num3--;
            }
            this.List[num3] = res;
        }
        return this.List;
    }

    private int Compare(DM037_V2.Model.DBT_5TONE_CONTACT x, DM037_V2.Model.DBT_5TONE_CONTACT y)
    {
        // A property name other than "ucParaId" or "strName" leaves 0, so every pair compares
        // equal and the list keeps its order.
        int num = 0;
        string str = this.PropertyName;
        if (str == "ucParaId")
        {
            if (this.SortBy)
            {
                num = y.ucParaId.CompareTo(x.ucParaId);
            }
            else
            {
                num = x.ucParaId.CompareTo(y.ucParaId);
            }
        }
        else if (str == "strName")
        {
            // Names are compared after StripInvalidChars, so names that differ only in stripped
            // characters count as equal.
            string str2 = this.modelCatalog.StripInvalidChars(x.strName);
            string str3 = this.modelCatalog.StripInvalidChars(y.strName);
            if (this.SortBy)
            {
                num = str3.CompareTo(str2);
            }
            else
            {
                num = str2.CompareTo(str3);
            }
        }
        return num;
    }

    public IList<DM037_V2.Model.DBT_5TONE_CONTACT> List
    {
        get
        {
            return this.list;
        }
        set
        {
            this.list = value;
        }
    }

    public string PropertyName
    {
        get
        {
            return this.propertyName;
        }
        set
        {
            this.propertyName = value;
        }
    }

    public bool SortBy
    {
        get
        {
            return this.sortBy;
        }
        set
        {
            this.sortBy = value;
        }
    }
}
