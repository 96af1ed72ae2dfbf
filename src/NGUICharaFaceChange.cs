/*
 * Empty component that only makes its GameObject carry a UISprite.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class NGUICharaFaceChange : MonoBehaviour
{

}
