/*
 * Contract for a named screen that reports its load state and has init and exit hooks.
 */
using BDFramework.UI;
using UnityEngine;

namespace BDFramework.ScreenView
{
    public interface IScreenView
    {
        string Name { get; }
        bool IsLoad { get; }
        void BeginInit();
        void BeginExit();
    }
}
