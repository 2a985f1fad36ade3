/*
 * Sorts a list of two-tone contacts in place with an insertion sort, ordered by ucParaId or by
 * decoded contact name as PropertyName selects. Sort calls QuickCompare for each neighbour it
 * tests, and SortBy sets the direction. The list passed in is rearranged and the same reference is
 * returned.
 */
using System;
using System.Collections.Generic;
using DM037_V2.Model;

public sealed class ContactSorter<T0> {
    private IList<DBT_2TONE_CONTACT> callList;
    private string propertyStr;
    private bool sortDescending;
    private SortHelper sortHelper = new SortHelper();
    private ModelCatalog modelCatalog = new ModelCatalog();
    public ContactSorter(IList<DBT_2TONE_CONTACT> list, string propertyName, bool sortBy) {
      List = list;
      PropertyName = propertyName;
      SortBy = sortBy;
    }
    public ContactSorter(IList<DBT_2TONE_CONTACT> list, string propertyName) {
      List = list;
      PropertyName = propertyName;
      // The two-argument form defaults SortBy to true, which yields ascending order.
      SortBy = true;
    }
    public IList<DBT_2TONE_CONTACT> List {
      get {
        return this.callList;
      }
      set {
        callList = value;
      }
    }
    public string PropertyName {
      get {
        return this.propertyStr;
      }
      set {
        propertyStr = value;
      }
    }
    public bool SortBy {
      get {
        return this.sortDescending;
      }
      set {
        sortDescending = value;
      }
    }
    /// <summary>
    /// Each pass lifts List[j] out and shifts earlier items right while QuickCompare returns below
    /// zero. Equal items never pass each other, so the sort is stable. With ids 3,1,2 the list ends
    /// as 1,2,3 when SortBy is true and as 3,2,1 when it is false.
    /// </summary>
    public IList<DBT_2TONE_CONTACT> Sort() {
      if (List.Count == 0) {
        return List;
      }
      int i = 0;
      for(int j = 1; j< List.Count; j++){
        DBT_2TONE_CONTACT tmp = List[j];
        i = j;
        while(i > 0 && QuickCompare(List[i-1], tmp) < 0) {
          List[i] = List[i-1];
          i--;
        }
        List[i] = tmp;
      }
      return List;
    }
    /// <summary>
    /// Returns 0 for any PropertyName other than "Address" or "ContectName", so Sort leaves the
    /// list unchanged. Names are decoded first, then compared with string.CompareTo, which is
    /// culture-sensitive.
    /// </summary>
    private int QuickCompare(DBT_2TONE_CONTACT contact1, DBT_2TONE_CONTACT contact2) {
      int retval = 0;
      switch (PropertyName) {
        case "Address":
          if (SortBy) {
            retval = (contact2.ucParaId).CompareTo(contact1.ucParaId);
          }
          else {
            retval = (contact1.ucParaId).CompareTo(contact2.ucParaId);
          }
          break;
        case "ContectName":
          string name1 = modelCatalog.DecodeUnicodeString(contact1.strName);
          string name2 = modelCatalog.DecodeUnicodeString(contact2.strName);
          if (SortBy) {
            retval = name2.CompareTo(name1);
          }
          else {
            retval = name1.CompareTo(name2);
          }
          break;
        default:
          break;
      }
      return retval;
    }
  }
