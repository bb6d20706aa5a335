// Stand-in for the host platform's library objects that the scene uses and this project doesn't
// hold: panel, text, sound, pointer settings and the advanced text, each a small wrapper type.
using System;
using System.Collections;
using UnityEngine;

namespace Varwin.Types
{
    public class PanelWrapper : Wrapper
    {
        public PanelWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public bool IsOpen { get; set; }
        public string PanelText { get; set; } = "";

        /// <summary>Raised when an open panel closes.</summary>
        public event Action PanelClosed;

        public IEnumerator OpenPanelWithAnimation(float time)
        {
            yield return new WaitForSecondsRealtime(time);
            IsOpen = true;
        }

        public IEnumerator ClosePanelWithAnimation(float time)
        {
            yield return new WaitForSecondsRealtime(time);
            ClosePanel();
        }

        public void ClosePanel()
        {
            if (!IsOpen)
                return;
            IsOpen = false;
            PanelClosed?.Invoke();
        }
    }

    public class TextWrapper : Wrapper
    {
        public TextWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public string Value { get; private set; } = "";

        public IEnumerator Text(string text)
        {
            Value = text;
            yield break;
        }
    }

    public class SoundWrapper : Wrapper
    {
        public SoundWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public void Play() => PlayerLoop.Report($"{GameObject.name} played");
    }

    public class PointerSettingsWrapper : Wrapper
    {
        public PointerSettingsWrapper(GameObject gameObject) : base(gameObject)
        {
        }

        public Color PointerSettings_0_BeginColor { get; set; }
        public float PointerSettings_0_PointerLenght { get; set; }
    }
}

namespace Varwin.Types.AdvancedVText_666c93d4d27b4f769e31f784b49afb30
{
    public class AdvancedVTextWrapper : Wrapper
    {
        public AdvancedVTextWrapper(GameObject gameObject) : base(gameObject)
        {
        }
    }
}
