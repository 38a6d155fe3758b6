/*
 * Body part bit flags that combine with OR; for example, Head | Torso equals 3.
 */
using System;

[Flags]
public enum BodyPart2 : int
{
    None = 0,
    Head = 1,
    Torso = 2,
    LeftHand = 4,
    RightHand = 8,
    Mouth = 16,
    Legs = 32,
    RightFoot = 128,
    LeftFoot = 64,
    FullBody = 256,
    Nose = 512
}
