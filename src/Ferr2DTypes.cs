/*
 * Plain enums for fill mode, terrain side, path looping and random-move axes, plus an interface
 * whose implementers rebuild their path.
 */
using UnityEngine;
using LibTessDotNet;

public enum Ferr2DT_FillMode
{
    Closed,
    Skirt,
    None,
    InvertedClosed,
    FillOnlyClosed,
    FillOnlySkirt,
}

public enum Ferr2DT_TerrainDirection
{
    Top,
    Left,
    Right,
    Bottom,
    None = 100,
}

public enum Ferr2D_LoopMode
{
    Stop,
    Loop,
    Next,
    Once,
}

public interface Ferr2D_IPath
{
    void RecreatePath();
}

public enum RandomMoveCoordinates
{
	None,
	XY,
	XZ,
	YZ,
	XYZ
}
