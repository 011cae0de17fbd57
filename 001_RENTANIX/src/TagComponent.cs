/*
 * Holds a serialized list of string tags, with an any-match test, duplicate-free adding and
 * removal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
    public class TagComponent : MonoBehaviour
    {
        [SerializeField]
        List<string> _tags = new List<string>();
        /// <summary>
        /// Returns the live list, so changes made through it skip AddTag's duplicate check.
        /// </summary>
        public List<string> tags
        {
            get { return _tags; }
        }

        /// <summary>
        /// True if any one of the given tags is present; HasTag("a","b") with tags {"b"} is true,
        /// and a null or empty argument gives false.
        /// </summary>
        public bool HasTag(params string[] tags)
        {
            if (tags != null)
            {
                for (int i = 0; i < tags.Length; i++)
                {
                    if (_tags.IndexOf(tags[i]) != -1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void AddTag(params string[] tags)
        {
            if (tags != null)
            {
                for (int i = 0; i < tags.Length; i++)
                {
                    // Tags already present are skipped, including repeats within the same call, so
                    // AddTag("x","x") adds "x" once.
                    if (_tags.IndexOf(tags[i]) == -1)
                    {
                        _tags.Add(tags[i]);
                    }
                }
            }
        }

        public void RemoveTag(params string[] tags)
        {
            if (tags != null)
            {
                for (int i = 0; i < tags.Length; i++)
                {
                    if (_tags.IndexOf(tags[i]) != -1)
                    {
                        // List.Remove drops only the first occurrence, so a duplicate entered
                        // through the inspector leaves one copy behind.
                        _tags.Remove(tags[i]);
                    }
                }
            }
        }

        public void Clear()
        {
            tags.Clear();
        }
    }
}
