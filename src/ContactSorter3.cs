/*
 * Sorts a list of five-tone contacts in place with an insertion sort, by either the ucParaId field
 * or the strName field. The constructors store the list, the key name and the direction.
 * SortContacts then moves each element left for as long as Compare says it belongs before its
 * neighbour, and returns the same list object it reordered.
 */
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

    /// <summary>
    /// With SortBy true the order is ascending. For example, sorting [3, 1] by ucParaId calls
    /// Compare(3, 1), which is 1.CompareTo(3) = -1, so 3 shifts right and the list becomes [1, 3].
    /// </summary>
    public ContactSorter3(IList<DM037_V2.Model.DBT_5TONE_CONTACT> list, string propertyName, bool sortBy)
    {
        this.List = list;
        this.PropertyName = propertyName;
        this.SortBy = sortBy;
    }

    /// <summary>
    /// SortBy defaults to true here, so the order is ascending.
    /// </summary>
    public ContactSorter3(IList<DM037_V2.Model.DBT_5TONE_CONTACT> list, string propertyName)
    {
        this.List = list;
        this.PropertyName = propertyName;
        this.SortBy = true;
    }

    public IList<DM037_V2.Model.DBT_5TONE_CONTACT> SortContacts()
    {
        if (this.List.Count == 0)
        {
            return this.List;
        }
        for (int i = 1; i < this.List.Count; i++)
        {
            DM037_V2.Model.DBT_5TONE_CONTACT res = this.List[i];
            int j = i;
            // The test is strictly less than zero, so elements with equal keys never pass each
            // other and keep their original relative order.
            while ((j > 0) && (this.Compare(this.List[j - 1], res) < 0))
            {
                this.List[j] = this.List[j - 1];
                j--;
            }
            this.List[j] = res;
        }
        return this.List;
    }

    private int Compare(DM037_V2.Model.DBT_5TONE_CONTACT x, DM037_V2.Model.DBT_5TONE_CONTACT y)
    {
        // Any property name other than the two checked leaves the result at 0, so no element
        // moves.
        int result = 0;
        string str = this.PropertyName;
        if (str == "ucParaId")
        {
            if (this.SortBy)
            {
                result = y.ucParaId.CompareTo(x.ucParaId);
            }
            else
            {
                result = x.ucParaId.CompareTo(y.ucParaId);
            }
        }
        else if (str == "strName")
        {
            // Names are compared after StripInvalidChars, so the order follows the stripped text
            // rather than the stored strName.
            string name1 = this.modelCatalog.StripInvalidChars(x.strName);
            string name2 = this.modelCatalog.StripInvalidChars(y.strName);
            if (this.SortBy)
            {
                result = name2.CompareTo(name1);
            }
            else
            {
                result = name1.CompareTo(name2);
            }
        }
        return result;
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
