/*
 * Declares a class with no members, holding no state or methods.
 */
using UnityEngine;
using Unity.Collections;
using UnityEngine.Jobs;

public class NativeArrayHelper
{
}
