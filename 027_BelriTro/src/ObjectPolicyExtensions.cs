using BelriTro.Components;

/// <summary>
/// Extensions for setting or testing policy flags; PolicyTarget values go through ToPolicyFlags to
/// become bits. SetPolicy takes the flags by ref, so it changes the caller's value in place.
/// </summary>
public static class ObjectPolicyExtensions
{
    // RVA: 0x6B82940 Offset: 0x6B81740 VA: 0x186B82940
    public static void SetPolicy(this ref ObjectPolicyEnumFlags flags, PolicyTarget target, bool enabled) { flags = enabled ? flags | target.ToPolicyFlags() : flags & ~target.ToPolicyFlags(); }
    // RVA: 0x6B82990 Offset: 0x6B81790 VA: 0x186B82990
    public static bool HasPolicy(this ObjectPolicyEnumFlags flags, PolicyTarget target) { return (flags & target.ToPolicyFlags()) != 0; }
    // RVA: 0x6B82930 Offset: 0x6B81730 VA: 0x186B82930
    public static ObjectPolicyEnumFlags ToPolicyFlags(this PolicyTarget target) { return (ObjectPolicyEnumFlags)(1 << (int)target); }
    // RVA: 0x6B82970 Offset: 0x6B81770 VA: 0x186B82970
    public static void SetPolicy(this ref ObjectPolicyUserConfigurableFlags flags, ObjectPolicyUserConfigurableFlags policy, bool enabled) { flags = enabled ? flags | policy : flags & ~policy; }
}
