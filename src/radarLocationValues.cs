/*
 * Names a three-by-three grid of anchor positions, plus a custom option.
 */
using UnityEngine;

[System.Serializable]
public enum radarLocationValues
{
	topLeft, topCenter, topRight,
	middleLeft, middleCenter, middleRight,
	bottomLeft, bottomCenter, bottomRight, 
	custom
};
