using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Component bound to Lua for the game's scripts; the framework calls none of its members.
    /// </summary>
    public class SaveLoadPain : MonoBehaviour
    {
    }
}
