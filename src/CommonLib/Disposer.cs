/*
 * Removes child controls from a parent's Controls collection and disposes them. It can optionally
 * descend into grandchildren and skip one exact type. The three wrappers all funnel into
 * DisposeGeneric.
 */
using System;

namespace CommonLib
{
    static class Disposer
    {
        /// <summary>
        /// Controlをdisposeして、Controls一覧から削除
        /// </summary>
        /// <param name="control"></param>
        internal static void ControlsDispose(System.Windows.Forms.Control control)
        {
            DisposeGeneric(control, false, null);
        }

        /// <summary>
        /// Controlをdisposeして、Controls一覧から削除。子Controlも再帰的にdispose
        /// </summary>
        /// <param name="control"></param>
        internal static void RecursiveDispose(System.Windows.Forms.Control control)
        {
            DisposeGeneric(control, true, null);
        }
        internal static void ControlsDispose(System.Windows.Forms.Control control,
            System.Type exclude)
        {
            DisposeGeneric(control, false, exclude);
        }
        internal static void DisposeGeneric(System.Windows.Forms.Control control, bool recursive,
            System.Type exclude)
        {
            // Iterates backwards so that RemoveAt does not shift the indexes of children still to
            // be visited.
            for (int i = control.Controls.Count - 1; i >= 0; --i)
            {
                System.Windows.Forms.Control controlItem = control.Controls[i];
                // Compares exact runtime types, so subclasses of exclude are still disposed. A
                // null exclude matches nothing, so every child is removed.
                if (controlItem.GetType() != exclude)
                {
                    control.Controls.RemoveAt(i);
                    controlItem.Dispose();
                    if (recursive == true)
                    {
                        if (controlItem.Controls.Count > 0)
                        {
                            // Recursion goes through RecursiveDispose, which passes no exclude, so
                            // the excluded type is spared only among the top-level children.
                            RecursiveDispose(controlItem);
                        }
                    }
                }
            }
        }
    }
}
