using System.Windows.Forms;
using System;
using DM037_V2.Model;

public sealed partial class MenuSettingsPanel2:System.Windows.Forms.UserControl {
    protected override void Dispose(bool a) {
        if (a && components != null) {
            components.Dispose();
        }
        base.Dispose(a);
    }

    private void OnGroupEnableChanged(object a, EventArgs @as)
    {
        if (!GroupEnableCheck.Checked) {
            RingtoneCheck.Enabled = false;
            VibrateCheck.Enabled = false;
            LedCheck.Enabled = false;
            BacklightCheck.Enabled = false;
            DisplayCheck.Enabled = false;
            BackToBackCheck.Enabled = false;
            GpsRemoteCheck.Enabled = false;
            GpsTrackCheck.Enabled = false;
            RingtoneCheck.Checked = false;
            VibrateCheck.Checked = false;
            LedCheck.Checked = false;
            BacklightCheck.Checked = false;
            DisplayCheck.Checked = false;
            BackToBackCheck.Checked = false;
            GpsRemoteCheck.Checked = false;
            GpsTrackCheck.Checked = false;
        } else {
            RingtoneCheck.Enabled = true;
            VibrateCheck.Enabled = true;
            LedCheck.Enabled = true;
            BacklightCheck.Enabled = true;
            DisplayCheck.Enabled = true;
            BackToBackCheck.Enabled = true;
            GpsRemoteCheck.Enabled = true;
            GpsTrackCheck.Enabled = true;
            RingtoneCheck.Checked = true;
            VibrateCheck.Checked = true;
            LedCheck.Checked = true;
            BacklightCheck.Checked = true;
            DisplayCheck.Checked = true;
            BackToBackCheck.Checked = true;
            GpsRemoteCheck.Checked = true;
            GpsTrackCheck.Checked = true;
        }
        UpdateContactState(null, null);
    }

    private void UpdateContactState(object a, System.EventArgs @as)
    {
        if (!MissedCallGroupCheck.Checked && !NotifyGroupCheck.Checked && !GroupEnableCheck.Checked) {
            bool by = false;
            if (model.MenuSetting.DMRContact) {
                by |= DmrContactCheck.Checked;
            }
            if (model.MenuSetting.ConatactGroup) {
                by |= ContactGroupCheck.Checked;
            } else {
                by |= PhoneBookCheck.Checked;
            }
            ContactCheck.Focus();
            ContactCheck.Checked = by;
        }
    }

    private void OnCallWaitingChanged(object a, System.EventArgs @as)
    {
        if (!EnableIncomingCheck.Checked)
        {
            DisableIncomingCheck.Focus();
            DisableIncomingCheck.Checked = false;
        }
    }

    private void OnMissedCallChanged(object a, System.EventArgs @as)
    {
        if (!(MissedCallFirstCheck.Checked | MissedCallSecondCheck.Checked | MissedCallThirdCheck.Checked)) {
            if (!(MissedCallAlertCheck.Checked | MissedCallSoundCheck.Checked | MissedCallVibrateCheck.Checked)) {
                MissedCallGroupCheck.Focus();
                MissedCallGroupCheck.Checked = false;
            }
        }
    }

    private void OnNotifyChanged(object a, System.EventArgs @as)
    {
        if (!(NotifyFirstCheck.Checked | NotifySecondCheck.Checked))
        {
            NotifyGroupCheck.Focus();
            NotifyGroupCheck.Checked = false;
        }
    }

    private void UpdateGroupEnableState(object a, System.EventArgs @as)
    {
        if (!(RingtoneCheck.Checked | VibrateCheck.Checked | LedCheck.Checked | BacklightCheck.Checked | DisplayCheck.Checked)) {
            bool by = true;
            if (model.MenuSetting.GPSRemote) {
                by = by & !(GpsRemoteCheck.Checked | GpsTrackCheck.Checked);
            }
            if (model.MenuSetting.BackToBack) {
                by = by & !(BackToBackCheck.Checked);
            }
            if (by) {
                GroupEnableCheck.Focus();
                GroupEnableCheck.Checked = false;
            }
        }
    }

    private void OnSmsGroupChanged(object a, System.EventArgs @as)
    {
        if (SmsGroupCheck.Checked) {
            SmsInboxCheck.Enabled = true;
            SmsOutboxCheck.Enabled = true;
            SmsDraftCheck.Enabled = true;
            SmsSentCheck.Enabled = true;
            SmsArchiveCheck.Enabled = true;
            SmsSystemCheck.Enabled = true;
            SmsInboxCheck.Checked = true;
            SmsOutboxCheck.Checked = true;
            SmsDraftCheck.Checked = true;
            SmsSentCheck.Checked = true;
            SmsArchiveCheck.Checked = true;
            SmsSystemCheck.Checked = true;
        } else {
            SmsInboxCheck.Enabled = false;
            SmsOutboxCheck.Enabled = false;
            SmsDraftCheck.Enabled = false;
            SmsSentCheck.Enabled = false;
            SmsArchiveCheck.Enabled = false;
            SmsSystemCheck.Enabled = false;
            SmsInboxCheck.Checked = false;
            SmsOutboxCheck.Checked = false;
            SmsDraftCheck.Checked = false;
            SmsSentCheck.Checked = false;
            SmsArchiveCheck.Checked = false;
            SmsSystemCheck.Checked = false;
        }
    }

    private void OnReplyGroupChanged(object a, EventArgs @as)
    {
        if (ReplyGroupCheck.Checked) {
            ReplyFirstCheck.Enabled = true;
            ReplySecondCheck.Enabled = true;
            ReplyThirdCheck.Enabled = true;
            ReplyFirstCheck.Checked = true;
            ReplySecondCheck.Checked = true;
            ReplyThirdCheck.Checked = true;
        } else {
            ReplyFirstCheck.Enabled = false;
            ReplySecondCheck.Enabled = false;
            ReplyThirdCheck.Enabled = false;
            ReplyFirstCheck.Checked = false;
            ReplySecondCheck.Checked = false;
            ReplyThirdCheck.Checked = false;
        }
    }

    private void OnLockChanged(object a, EventArgs @as)
    {
        if (LockCheck.Checked) {
            LockAutoCheck.Enabled = true;
            LockAutoCheck.Checked = true;
        } else {
            LockAutoCheck.Enabled = false;
            LockAutoCheck.Checked = false;
        }
    }
    private void OnVoiceGroupChanged(object a, EventArgs @as)
    {
        if (VoiceGroupCheck.Checked)
        {
            VoiceMainCheck.Enabled = true;
            VoiceSecondCheck.Enabled = true;
            VoiceTone.Enabled = true;
            VoiceVolume.Enabled = true;
            VoiceSpeed.Enabled = true;
            VoiceRepeat.Enabled = true;
            VoiceLanguage.Enabled = true;
            VoiceMainCheck.Checked = true;
            VoiceSecondCheck.Checked = true;
            VoiceTone.Checked = true;
            VoiceVolume.Checked = true;
            VoiceSpeed.Checked = true;
            VoiceRepeat.Checked = true;
            VoiceLanguage.Checked = true;
        }
        else
        {
            VoiceMainCheck.Enabled = false;
            VoiceSecondCheck.Enabled = false;
            VoiceTone.Enabled = false;
            VoiceVolume.Enabled = false;
            VoiceSpeed.Enabled = false;
            VoiceRepeat.Enabled = false;
            VoiceLanguage.Enabled = false;
            VoiceMainCheck.Checked = false;
            VoiceSecondCheck.Checked = false;
            VoiceTone.Checked = false;
            VoiceVolume.Checked = false;
            VoiceSpeed.Checked = false;
            VoiceRepeat.Checked = false;
            VoiceLanguage.Checked = false;
        }
    }

    private void OnExtraOptionChanged(object a, System.EventArgs @as)
    {
        if (ExtraOptionsCheck.Checked)
        {
            ExtraFirstCheck.Checked = true;
            ExtraFirstCheck.Enabled = true;
            ExtraSecondCheck.Checked = true;
            ExtraSecondCheck.Enabled = true;
            ExtraThirdCheck.Checked = true;
            ExtraThirdCheck.Enabled = true;
        }
        else
        {
            ExtraFirstCheck.Checked = false;
            ExtraFirstCheck.Enabled = false;
            ExtraSecondCheck.Checked = false;
            ExtraSecondCheck.Enabled = false;
            ExtraThirdCheck.Checked = false;
            ExtraThirdCheck.Enabled = false;
        }
    }

    private void UpdateExtraOptionState(object a, System.EventArgs @as)
    {
        if (!(ExtraFirstCheck.Checked | ExtraSecondCheck.Checked | ExtraThirdCheck.Checked)) {
            ExtraOptionsCheck.Focus();
            ExtraOptionsCheck.Checked = false;
            HandleChannelItemChanged(ExtraFirstCheck, null);
        }
    }

    private void OnAlertGroupChanged(object a, System.EventArgs @as)
    {
        if (!(AlertGroupCheck.Checked | AlertSubCheck.Checked))
        {
            FirstAlertCheck.Focus();
            FirstAlertCheck.Checked = false;
        }
    }

    private void OnShortcutGroupChanged(object a, System.EventArgs @as)
    {
        if (!(ShortcutGroupCheck.Checked | ShortcutSubCheck.Checked))
        {
            ShortcutCheck.Focus();
            ShortcutCheck.Checked = false;
        }
    }

    private void UpdateSmsState(object a, System.EventArgs @as)
    {
        if (!(SmsOutboxCheck.Checked | SmsInboxCheck.Checked | SmsDraftCheck.Checked | SmsSentCheck.Checked | SmsArchiveCheck.Checked)) {
            bool by = true;
            if (model.MenuSetting.SysSMS) {
                by = by & !(SmsSystemCheck.Checked);
            }
            if (by) {
                SmsGroupCheck.Focus();
                SmsGroupCheck.Checked = false;
            }
        }
    }

    private void UpdateReplyState(object a, System.EventArgs @as)
    {
        if (!(ReplyFirstCheck.Checked | ReplySecondCheck.Checked))
        {
            if (!ReplyThirdCheck.Checked) {
                ReplyGroupCheck.Focus();
                ReplyGroupCheck.Checked = false;
            }
        }
    }

    private void OnLockAutoChanged(object a, System.EventArgs @as)
    {
        if (!LockAutoCheck.Checked)
        {
            LockCheck.Focus();
            LockCheck.Checked = false;
        }
    }

    private void UpdateVoiceState(object a, System.EventArgs @as)
    {
        if (!(VoiceMainCheck.Checked | VoiceSecondCheck.Checked | VoiceTone.Checked | VoiceVolume.Checked | VoiceSpeed.Checked | VoiceRepeat.Checked | VoiceLanguage.Checked)) {
            VoiceGroupCheck.Focus();
            VoiceGroupCheck.Checked = false;
        }
    }
    private void OnNumericKeyPress(object a, System.Windows.Forms.KeyPressEventArgs @as)
    {
        BFDX.Windows.Forms.ExNumericUpDown by = null;
        by = a as BFDX.Windows.Forms.ExNumericUpDown;
        if (by.Text.Length >= 10 | @as.KeyChar == '-')
        {
            if (@as.KeyChar != 8)
            {
                @as.Handled = true;
            }
        }
        else
        {
            @as.Handled = false;
        }
    }

    private void OnPrimaryGroupChanged(object a, System.EventArgs @as)
    {
        if (PrimaryGroupCheck.Checked)
        {
            PrimaryFirstCheck.Enabled = true;
            PrimaryFirstCheck.Checked = true;
            PrimarySecondCheck.Enabled = true;
            PrimarySecondCheck.Checked = true;
            SecondaryGroupCheck.Enabled = true;
            SecondaryGroupCheck.Checked = true;
        }
        else
        {
            PrimaryFirstCheck.Enabled = false;
            PrimaryFirstCheck.Checked = false;
            PrimarySecondCheck.Enabled = false;
            PrimarySecondCheck.Checked = false;
            SecondaryGroupCheck.Enabled = false;
            SecondaryGroupCheck.Checked = false;
        }
        OnSecondaryGroupChanged(null, null);
    }

    private void UpdatePrimaryState(object a, System.EventArgs @as)
    {
        HeadingLabel.Select();
        if (!(SecondaryGroupCheck.Checked | PrimaryFirstCheck.Checked | PrimarySecondCheck.Checked))
        {
            PrimaryGroupCheck.Select();
            PrimaryGroupCheck.Checked = false;
        }
    }

    private void OnSecondaryGroupChanged(object a, System.EventArgs @as)
    {
        if (SecondaryGroupCheck.Checked)
        {
            SecondaryFirstCheck.Enabled = true;
            SecondarySecondCheck.Enabled = true;
            SecondaryThirdCheck.Enabled = true;
            SecondaryFirstCheck.Checked = true;
            SecondarySecondCheck.Checked = true;
            SecondaryThirdCheck.Checked = true;
        }
        else
        {
            SecondaryFirstCheck.Enabled = false;
            SecondarySecondCheck.Enabled = false;
            SecondaryThirdCheck.Enabled = false;
            SecondaryFirstCheck.Checked = false;
            SecondarySecondCheck.Checked = false;
            SecondaryThirdCheck.Checked = false;
        }
    }

    private void UpdateSecondaryState(object a, System.EventArgs @as)
    {
        if (!(SecondaryFirstCheck.Checked | SecondarySecondCheck.Checked | SecondaryThirdCheck.Checked)) {
            SecondaryGroupCheck.Select();
            SecondaryGroupCheck.Checked = false;
            UpdatePrimaryState(null, null);
        }
    }
}
