/*
 * Holds the layer last chosen; null until changeTheCurLayerType first runs.
 */
using UnityEngine;

public class InitData : MonoBehaviour
{
    public LayerEnum? curLayerType;

    public void changeTheCurLayerType(LayerEnum layerType)
    {
        curLayerType = layerType;
    }
}
