using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Не удалять мы будем использоватьь ее для проверки шейдеров
    /// </summary>
    public class ShaderList : MonoBehaviour
    {
        /// <summary>
        /// Filled in the inspector. Nothing in this class reads the list.
        /// </summary>
        public List<Shader> ShaderLst;
    }
}
