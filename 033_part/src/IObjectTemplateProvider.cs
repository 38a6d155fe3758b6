/*
 * Contract that hands out an ObjectHandle3 template and applies a template under a parent
 * Transform.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200006E")]
public interface IObjectTemplateProvider
{
    [Token(Token = "0x600035F")]
    void ApplyTemplate(Transform parent, ObjectHandle3 template);

    [Token(Token = "0x6000360")]
    ObjectHandle3 GetTemplate();
}
