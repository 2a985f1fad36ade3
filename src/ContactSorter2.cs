/*
 * Sorts a list of contact records in place by one named field, chosen as a string. Sort runs an
 * insertion sort, and Compare decides each step. Compare reads PropertyName and SortBy on every
 * call. Caller ids are ordered by the first value DecodeCallId gives back, and names by their raw
 * bytes. Any other property name gives 0 throughout, so the list keeps its order.
 */
using System;
using System.Collections.Generic;

using DM037_V2.Class;
using DM037_V2.Model;

public sealed class ContactSorter2<T>
{
    IList<DBT_DCONTACT> _List;
    string _PropertyName;
    bool _SortBy;
    /// <summary>
    /// Decodes caller ids for the "ulCallerId" comparison. Compare reuses this one instance for
    /// every pair.
    /// </summary>
    private ContactManager _VL = new ContactManager();
    private ModelCatalog _Catalog = new ModelCatalog();

    public ContactSorter2(IList<DBT_DCONTACT> List, string PropertyName, bool SortBy)
    {
        this.List = List;
        this.PropertyName = PropertyName;
        this.SortBy = SortBy;
    }

    /// <summary>
    /// Same as the three-argument constructor with SortBy set to true.
    /// </summary>
    public ContactSorter2(IList<DBT_DCONTACT> List, string PropertyName)
    {
        this.List = List;
        this.PropertyName = PropertyName;
        this.SortBy = true;
    }

    public IList<DBT_DCONTACT> List
    {
        get { return _List; }
        set { _List = value; }
    }

    public string PropertyName
    {
        get { return _PropertyName; }
        set { _PropertyName = value; }
    }

    public bool SortBy
    {
        get { return _SortBy; }
        set { _SortBy = value; }
    }

    /// <summary>
    /// Reorders the caller's list itself and returns that same reference. An empty list comes back
    /// untouched.
    /// </summary>
    public IList<DBT_DCONTACT> Sort()
    {
        if (this.List.Count == 0) { return this.List; }

        for (int i = 1; i < List.Count; i++)
        {
            DBT_DCONTACT temp = List[i];
            int j;
            // The held item moves left for as long as Compare(previous, held) is negative, so
            // Compare's sign alone sets the final order. For ulCallerId with SortBy true, a held 3
            // after a 5 gives 3.CompareTo(5) = -1, so 3 moves ahead: the order is ascending.
            for (j = i; (j > 0) && (Compare(List[j - 1], temp) < 0); j--)
            {
                List[j] = List[j - 1];
            }

            // Puts the held item into the gap left by the shifted elements.
            List[j] = temp;
        }

        return List;
    }

    private int Compare(DBT_DCONTACT left, DBT_DCONTACT right)
    {
        string propertyName = PropertyName;
        int result = 0;

        switch (propertyName)
        {
            case "ulCallerId":
                {
                    int l = 0;
                    int i = 0;
                    int k = 0;
                    l = 0;
                    int j = 0;
                    // Only the first out value (i for left, l for right) is compared. The second
                    // out values are filled but not read here.
                    _VL.DecodeCallId(left.ulCallerId, ref i, ref k, true, 0);
                    _VL.DecodeCallId(right.ulCallerId, ref l, ref j, true, 0);
                    // Here left is the earlier element and right is the held one. With true, the
                    // result is negative when the held value is smaller (ascending). With false,
                    // the arguments swap, so it is negative when the held value is larger
                    // (descending).
                    if (SortBy)
                    {
                        result = l.CompareTo(i);
                    }
                    else
                    {
                        result = i.CompareTo(l);
                    }

                    break;
                }

            // Names are compared only when SortBy is true. When it is false, result stays 0 and
            // names keep their order.
            case "strName":
                {
                    byte[] left_byte = left.strName;
                    byte[] right_byte = right.strName;

                    result = 0;
                    if (SortBy)
                    {
                        int i;
                        int j;
                        // Only the shared leading length is scanned. If either name is empty, the
                        // loop does not run and the result is 0.
                        j = left_byte.Length > right_byte.Length ? right_byte.Length : left_byte.Length;
                        for (i = 0; i < j; i++)
                        {
                            if (left_byte[i] != right_byte[i])
                            {
                                // At the first differing byte, -1 is returned when the earlier
                                // name's byte is larger. The length checks in both branches give
                                // the same value. Example: "AB" before "AA" differs at index 1,
                                // 'B' > 'A', so "AA" moves ahead.
                                if (left_byte[i] > right_byte[i])
                                {
                                    if (i == (j - 1))
                                    {
                                        if (left_byte.Length < right_byte.Length)
                                        {
                                            result = -1;
                                            break;
                                        }
                                        else
                                        {
                                            result = -1;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (right_byte.Length > left_byte.Length)
                                        {
                                            result = -1;
                                            break;
                                        }
                                        else
                                        {
                                            result = -1;
                                            break;
                                        }
                                    }
                                }
                                else // left_byte[i] < right_byte[i]
                                {
                                    // When the earlier name's byte is smaller, the result stays 0
                                    // and the items stay where they are.
                                    if (left_byte.Length > right_byte.Length)
                                    {
                                        result = 0;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            else // left_byte[i] == right_byte[i]
                            {
                                // If every shared byte matches, the result is 0 only when the held
                                // name is longer. Otherwise it is -1, so a held name that is
                                // shorter or of equal length moves ahead.
                                if (i == (j - 1))
                                {
                                    if (right_byte.Length > left_byte.Length)
                                    {
                                        result = 0;
                                        break;
                                    }
                                    else
                                    {
                                        result = -1;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    break;
                }

        }

        return result;
    }
}
