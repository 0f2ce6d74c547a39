/// <summary>
/// Property codes of a training's delta values; they follow the field numbers of the protocol
/// AvatarProperty message.
/// </summary>
public class AvatarPropertyType
{
    public const int HeavyWeaponProficient = 1;
    public const int LightWeaponProficient = 2;
    public const int RemoteWeaponProficient = 3;
}
