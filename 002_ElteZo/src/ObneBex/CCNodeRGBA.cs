/*
 * Keeps a node's colour and opacity and hands every change to the Notify methods so the shown
 * object follows. The setters here give the real and displayed values the same number, and
 * CCFadeTo reads and writes Opacity through ICCRGBAProtocol.
 */
using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// A node with a colour and an opacity (0 to 255); setting them tints and fades the combined
    /// GameObject.
    /// </summary>
    public class CCNodeRGBA : CCNode, ICCRGBAProtocol
    {
        /// <summary>
        /// The defaults are fully opaque and white, so CCFadeTo on an untouched node starts fading
        /// from 255.
        /// </summary>
        protected byte m_displayedOpacity = 255;
        protected byte m_realOpacity = 255;
        protected CCColor3B m_displayedColor = CCColor3B.White;
        protected CCColor3B m_realColor = CCColor3B.White;
        protected bool m_bIsOpacityModifyRGB;
        protected bool m_bCascadeColorEnabled;
        protected bool m_bCascadeOpacityEnabled;

        public virtual byte Opacity
        {
            get { return m_realOpacity; }
            set
            {
                // The byte is scaled to 0..1 for NotifyAlpha, so 255 gives 1 and 128 gives about
                // 0.502.
                m_displayedOpacity = m_realOpacity = value;
                NotifyAlpha(value / 255f);
            }
        }

        public byte DisplayedOpacity
        {
            get { return m_displayedOpacity; }
        }

        public virtual CCColor3B Color
        {
            get { return m_realColor; }
            set
            {
                // NotifyTint gets the raw 0..255 bytes and does any scaling itself.
                m_displayedColor = m_realColor = value;
                NotifyTint(value.R, value.G, value.B);
            }
        }

        public CCColor3B DisplayedColor
        {
            get { return m_displayedColor; }
        }

        public virtual bool IsOpacityModifyRGB
        {
            get { return m_bIsOpacityModifyRGB; }
            set { m_bIsOpacityModifyRGB = value; }
        }

        public bool CascadeColorEnabled
        {
            get { return m_bCascadeColorEnabled; }
            set { m_bCascadeColorEnabled = value; }
        }

        public bool CascadeOpacityEnabled
        {
            get { return m_bCascadeOpacityEnabled; }
            set { m_bCascadeOpacityEnabled = value; }
        }
    }
}
