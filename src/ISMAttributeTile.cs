/*
 * Tile contract extended with a Next property that returns another attribute tile, allowing them
 * to be chained.
 */
using UnityEngine;

public interface ISMAttributeTile : ISMTile
{
	ISMAttributeTile Next{ get; }
}
