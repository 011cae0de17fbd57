/*
 * Contract for label text. The Text property is the current way to get and set the text, and
 * SetString and GetString are marked Obsolete in favor of it.
 */
using System;
using UnityEngine;
using System;
using System;
using UnityEngine;
using System;
using System;
using System;
using System;
using System;
using System;
using System;
using System;
using System;

namespace ObneBex
{
    public interface ICCLabelProtocol
    {
        string Text { set; get; }

        [Obsolete("Use Text Property")]
        void SetString(string label);

        [Obsolete("Use Text Property")]
        string GetString();
    }
}
