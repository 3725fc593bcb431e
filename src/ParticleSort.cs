/*
 * Applies the inspector-set sorting layer name and order to this object's particle renderer once,
 * at Start.
 */
using UnityEngine;

public class ParticleSort : MonoBehaviour
{
    /// <summary>
    /// ソートレイヤー名
    /// </summary>
    public string LayerName = string.Empty;

    /// <summary>
    /// ソートレイヤー内の表示順
    /// </summary>
    public int Order;

    void Start()
    {
        particleSystem.renderer.sortingLayerName = LayerName;
        particleSystem.renderer.sortingOrder = Order;
    }

    void Update()
    {

    }
}
