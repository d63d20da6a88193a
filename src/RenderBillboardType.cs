using System;
using UnityEngine;

/// <summary>
/// Render billboard type - how to orient the object in 3D space
/// </summary>
public enum RenderBillBoardType
{
    /// <summary>
    /// No billboarding
    /// </summary>
    Normal,

    /// <summary>
    /// Object facing horizontally
    /// </summary>
    Horizontal,

    /// <summary>
    /// Object facing vertically
    /// </summary>
    Vertical
}
