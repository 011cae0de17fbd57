/*
 * Component that only exposes one GameObject reference for assignment.
 */
namespace FramePlugins
{
using UnityEngine;

public class GameObjectHolder:MonoBehaviour
{
    public GameObject GameObject1;
}
}
