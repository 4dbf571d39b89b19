using System;

/******************************************************************************/
/*
  Ferr_JSONType, this just lists all possible types a node can have.
*/
/******************************************************************************/
public enum Ferr_JSONType
{
    /// <summary>
    /// Explicit values keep the numbering fixed if entries are reordered.
    /// </summary>
    String  = 0,
    Number  = 1,
    Object  = 2,
    Array   = 3,
    Bool    = 4,
}
