using System.Windows.Forms;
using System;
using DM037_V2.Model;

public sealed partial class MenuSettingsPanel2:System.Windows.Forms.UserControl {
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void HandleGroupEToggled(object sender, EventArgs e)
    {
        if (!chkGroupE.Checked) {
            chkGroupEItem1.Enabled = false;
            chkGroupEItem2.Enabled = false;
            chkGroupEItem3.Enabled = false;
            chkGroupEItem4.Enabled = false;
            chkGroupEItem5.Enabled = false;
            chkGroupEItem6.Enabled = false;
            chkGroupEItem7.Enabled = false;
            chkGroupEItem8.Enabled = false;
            chkGroupEItem1.Checked = false;
            chkGroupEItem2.Checked = false;
            chkGroupEItem3.Checked = false;
            chkGroupEItem4.Checked = false;
            chkGroupEItem5.Checked = false;
            chkGroupEItem6.Checked = false;
            chkGroupEItem7.Checked = false;
            chkGroupEItem8.Checked = false;
        } else {
            chkGroupEItem1.Enabled = true;
            chkGroupEItem2.Enabled = true;
            chkGroupEItem3.Enabled = true;
            chkGroupEItem4.Enabled = true;
            chkGroupEItem5.Enabled = true;
            chkGroupEItem6.Enabled = true;
            chkGroupEItem7.Enabled = true;
            chkGroupEItem8.Enabled = true;
            chkGroupEItem1.Checked = true;
            chkGroupEItem2.Checked = true;
            chkGroupEItem3.Checked = true;
            chkGroupEItem4.Checked = true;
            chkGroupEItem5.Checked = true;
            chkGroupEItem6.Checked = true;
            chkGroupEItem7.Checked = true;
            chkGroupEItem8.Checked = true;
        }
        HandleContactItemChanged(null, null);
    }

    private void HandleContactItemChanged(object sender, System.EventArgs e)
    {
        if (!chkContactList.Checked && !chkDial.Checked && !chkGroupE.Checked) {
            bool by = false;
            if (model.MenuSetting.DMRContact) {
                by |= chkContactItem4.Checked;
            }
            if (model.MenuSetting.ConatactGroup) {
                by |= chkContactItem3.Checked;
            } else {
                by |= chkContactItem1.Checked;
            }
            chkContact.Focus();
            chkContact.Checked = by;
        }
    }

    private void HandleGroupContactItemChanged(object sender, System.EventArgs e)
    {
        if (!chkGroupContactItem1.Checked)
        {
            chkGroupContact.Focus();
            chkGroupContact.Checked = false;
        }
    }

    private void HandleContactListItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkContactListItem1.Checked | chkContactListItem2.Checked | chkContactListItem3.Checked)) {
            if (!(chkContactListItem4.Checked | chkContactListItem5.Checked | chkContactListItem6.Checked)) {
                chkContactList.Focus();
                chkContactList.Checked = false;
            }
        }
    }

    private void HandleDialItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkDialItem1.Checked | chkDialItem2.Checked))
        {
            chkDial.Focus();
            chkDial.Checked = false;
        }
    }

    private void HandleGroupEItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkGroupEItem1.Checked | chkGroupEItem2.Checked | chkGroupEItem3.Checked | chkGroupEItem4.Checked | chkGroupEItem5.Checked)) {
            bool by = true;
            if (model.MenuSetting.GPSRemote) {
                by = by & !(chkGroupEItem7.Checked | chkGroupEItem8.Checked);
            }
            if (model.MenuSetting.BackToBack) {
                by = by & !(chkGroupEItem6.Checked);
            }
            if (by) {
                chkGroupE.Focus();
                chkGroupE.Checked = false;
            }
        }
    }

    private void HandleGroupFToggled(object sender, System.EventArgs e)
    {
        if (chkGroupF.Checked) {
            chkGroupFItem1.Enabled = true;
            chkGroupFItem2.Enabled = true;
            chkGroupFItem3.Enabled = true;
            chkGroupFItem4.Enabled = true;
            chkGroupFItem5.Enabled = true;
            chkGroupFItem6.Enabled = true;
            chkGroupFItem1.Checked = true;
            chkGroupFItem2.Checked = true;
            chkGroupFItem3.Checked = true;
            chkGroupFItem4.Checked = true;
            chkGroupFItem5.Checked = true;
            chkGroupFItem6.Checked = true;
        } else {
            chkGroupFItem1.Enabled = false;
            chkGroupFItem2.Enabled = false;
            chkGroupFItem3.Enabled = false;
            chkGroupFItem4.Enabled = false;
            chkGroupFItem5.Enabled = false;
            chkGroupFItem6.Enabled = false;
            chkGroupFItem1.Checked = false;
            chkGroupFItem2.Checked = false;
            chkGroupFItem3.Checked = false;
            chkGroupFItem4.Checked = false;
            chkGroupFItem5.Checked = false;
            chkGroupFItem6.Checked = false;
        }
    }

    private void HandleGroupCToggled(object sender, EventArgs e)
    {
        if (chkGroupC.Checked) {
            chkGroupCItem1.Enabled = true;
            chkGroupCItem2.Enabled = true;
            chkGroupCItem3.Enabled = true;
            chkGroupCItem1.Checked = true;
            chkGroupCItem2.Checked = true;
            chkGroupCItem3.Checked = true;
        } else {
            chkGroupCItem1.Enabled = false;
            chkGroupCItem2.Enabled = false;
            chkGroupCItem3.Enabled = false;
            chkGroupCItem1.Checked = false;
            chkGroupCItem2.Checked = false;
            chkGroupCItem3.Checked = false;
        }
    }

    private void HandleGroupIToggled(object sender, EventArgs e)
    {
        if (chkGroupI.Checked) {
            chkGroupIItem1.Enabled = true;
            chkGroupIItem1.Checked = true;
        } else {
            chkGroupIItem1.Enabled = false;
            chkGroupIItem1.Checked = false;
        }
    }
    private void HandleGroupDToggled(object sender, EventArgs e)
    {
        if (chkGroupD.Checked)
        {
            chkGroupDItem1.Enabled = true;
            chkGroupDItem2.Enabled = true;
            chkGroupDItem3.Enabled = true;
            chkGroupDItem4.Enabled = true;
            chkGroupDItem5.Enabled = true;
            chkGroupDItem6.Enabled = true;
            chkGroupDItem7.Enabled = true;
            chkGroupDItem1.Checked = true;
            chkGroupDItem2.Checked = true;
            chkGroupDItem3.Checked = true;
            chkGroupDItem4.Checked = true;
            chkGroupDItem5.Checked = true;
            chkGroupDItem6.Checked = true;
            chkGroupDItem7.Checked = true;
        }
        else
        {
            chkGroupDItem1.Enabled = false;
            chkGroupDItem2.Enabled = false;
            chkGroupDItem3.Enabled = false;
            chkGroupDItem4.Enabled = false;
            chkGroupDItem5.Enabled = false;
            chkGroupDItem6.Enabled = false;
            chkGroupDItem7.Enabled = false;
            chkGroupDItem1.Checked = false;
            chkGroupDItem2.Checked = false;
            chkGroupDItem3.Checked = false;
            chkGroupDItem4.Checked = false;
            chkGroupDItem5.Checked = false;
            chkGroupDItem6.Checked = false;
            chkGroupDItem7.Checked = false;
        }
    }

    private void HandleGroupAToggled(object sender, System.EventArgs e)
    {
        if (chkGroupA.Checked)
        {
            chkGroupAItem1.Checked = true;
            chkGroupAItem1.Enabled = true;
            chkGroupAItem2.Checked = true;
            chkGroupAItem2.Enabled = true;
            chkGroupAItem3.Checked = true;
            chkGroupAItem3.Enabled = true;
        }
        else
        {
            chkGroupAItem1.Checked = false;
            chkGroupAItem1.Enabled = false;
            chkGroupAItem2.Checked = false;
            chkGroupAItem2.Enabled = false;
            chkGroupAItem3.Checked = false;
            chkGroupAItem3.Enabled = false;
        }
    }

    private void HandleGroupAItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkGroupAItem1.Checked | chkGroupAItem2.Checked | chkGroupAItem3.Checked)) {
            chkGroupA.Focus();
            chkGroupA.Checked = false;
            HandleChannelItemChanged(chkGroupAItem1, null);
        }
    }

    private void HandleScanItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkScanItem1.Checked | chkScanItem2.Checked))
        {
            chkScan.Focus();
            chkScan.Checked = false;
        }
    }

    private void HandleRoamItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkRoamItem1.Checked | chkRoamItem2.Checked))
        {
            chkRoam.Focus();
            chkRoam.Checked = false;
        }
    }

    private void HandleGroupFItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkGroupFItem2.Checked | chkGroupFItem1.Checked | chkGroupFItem3.Checked | chkGroupFItem4.Checked | chkGroupFItem5.Checked)) {
            bool by = true;
            if (model.MenuSetting.SysSMS) {
                by = by & !(chkGroupFItem6.Checked);
            }
            if (by) {
                chkGroupF.Focus();
                chkGroupF.Checked = false;
            }
        }
    }

    private void HandleGroupCItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkGroupCItem1.Checked | chkGroupCItem2.Checked))
        {
            if (!chkGroupCItem3.Checked) {
                chkGroupC.Focus();
                chkGroupC.Checked = false;
            }
        }
    }

    private void HandleGroupIItemChanged(object sender, System.EventArgs e)
    {
        if (!chkGroupIItem1.Checked)
        {
            chkGroupI.Focus();
            chkGroupI.Checked = false;
        }
    }

    private void HandleGroupDItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkGroupDItem1.Checked | chkGroupDItem2.Checked | chkGroupDItem3.Checked | chkGroupDItem4.Checked | chkGroupDItem5.Checked | chkGroupDItem6.Checked | chkGroupDItem7.Checked)) {
            chkGroupD.Focus();
            chkGroupD.Checked = false;
        }
    }
    private void HandleTimeoutKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        BFDX.Windows.Forms.ExNumericUpDown upDown = sender as BFDX.Windows.Forms.ExNumericUpDown;
        if (upDown.Text.Length >= 10 | e.KeyChar == '-')
        {
            if (e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        else
        {
            e.Handled = false;
        }
    }

    private void HandleGroupGToggled(object sender, System.EventArgs e)
    {
        if (chkGroupG.Checked)
        {
            chkGroupGItem1.Enabled = true;
            chkGroupGItem1.Checked = true;
            chkGroupGItem2.Enabled = true;
            chkGroupGItem2.Checked = true;
            chkGroupH.Enabled = true;
            chkGroupH.Checked = true;
        }
        else
        {
            chkGroupGItem1.Enabled = false;
            chkGroupGItem1.Checked = false;
            chkGroupGItem2.Enabled = false;
            chkGroupGItem2.Checked = false;
            chkGroupH.Enabled = false;
            chkGroupH.Checked = false;
        }
        HandleGroupHToggled(null, null);
    }

    private void HandleGroupGItemChanged(object sender, System.EventArgs e)
    {
        lblGroupG.Select();
        if (!(chkGroupH.Checked | chkGroupGItem1.Checked | chkGroupGItem2.Checked))
        {
            chkGroupG.Select();
            chkGroupG.Checked = false;
        }
    }

    private void HandleGroupHToggled(object sender, System.EventArgs e)
    {
        if (chkGroupH.Checked)
        {
            chkGroupHItem1.Enabled = true;
            chkGroupHItem3.Enabled = true;
            chkGroupHItem2.Enabled = true;
            chkGroupHItem1.Checked = true;
            chkGroupHItem3.Checked = true;
            chkGroupHItem2.Checked = true;
        }
        else
        {
            chkGroupHItem1.Enabled = false;
            chkGroupHItem3.Enabled = false;
            chkGroupHItem2.Enabled = false;
            chkGroupHItem1.Checked = false;
            chkGroupHItem3.Checked = false;
            chkGroupHItem2.Checked = false;
        }
    }

    private void HandleGroupHItemChanged(object sender, System.EventArgs e)
    {
        if (!(chkGroupHItem1.Checked | chkGroupHItem3.Checked | chkGroupHItem2.Checked)) {
            chkGroupH.Select();
            chkGroupH.Checked = false;
            HandleGroupGItemChanged(null, null);
        }
    }
}
