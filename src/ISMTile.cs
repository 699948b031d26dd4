/*
 * Minimal tile contract exposing a kind and a form, both defined in Def.
 */
using UnityEngine;

public interface ISMTile
{
    Def.TILE_KIND Kind{ get; }
    Def.TILE_FORM Form{ get; }
}
