using System;

// Token: 0x0200000E RID: 14
[Flags]
public enum SuspendReasons : byte
{
    // Token: 0x04000029 RID: 41
    None = 0,

    // Token: 0x0400002A RID: 42
    Operation = 1,

    // Token: 0x0400002B RID: 43
    RoomLoad = 2,

    // Token: 0x0400002C RID: 44
    MasterBlock = 4
}
