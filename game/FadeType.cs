/*
 * Serializable set of fade directions plus a value for no fade.
 */
using System;
using UnityEngine;

[Serializable]
public enum FadeType
{
    FadeIn,
    FadeOut,
    disabled,
}
