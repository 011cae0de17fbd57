using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Extends the blend protocol with a texture held as an integer value.
    /// </summary>
    public interface ICCTextureProtocol : ICCBlendProtocol
    {
        int Texture { get; set; }
    }
}
