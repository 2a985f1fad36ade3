using System;

/// <summary>
/// Raised by CallServiceSettingsControl when the authentication type is chosen: the new type.
/// </summary>
public sealed class AuthTypeChangedEventArgs : EventArgs
{
    private readonly byte authType;

    public AuthTypeChangedEventArgs(byte authType)
    {
        this.authType = authType;
    }

    public byte GetAuthType()
    {
        return authType;
    }
}
