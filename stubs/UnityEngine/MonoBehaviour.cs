// Stand-in for Unity's UnityEngine.MonoBehaviour with its coroutines (yield instructions, WWW) and Invoke.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace UnityEngine {
    public class MonoBehaviour : Behaviour {
        internal bool awoken, enabledCalled, started;

        public Coroutine StartCoroutine(IEnumerator routine) {
            if (!gameObject.activeInHierarchy) {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = this, routine = routine };
            Headless.coroutines.Add(co);
            Headless.Step(co);
            return co;
        }

        public void StopCoroutine(Coroutine routine) {
            if (routine == null) return;
            routine.done = true;
            Headless.coroutines.Remove(routine);
        }

        public void StopCoroutine(IEnumerator routine) {
            Headless.coroutines.RemoveAll(co => ReferenceEquals(co.owner, this) && co.routine == routine && (co.done = true));
        }

        public void StopAllCoroutines() {
            Headless.coroutines.RemoveAll(co => ReferenceEquals(co.owner, this) && (co.done = true));
        }

        public void Invoke(string methodName, float time) {
            Headless.invokes.Add((this, methodName, Headless.clock + Math.Max(time, 0.001f)));
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal int frame;
        internal double until;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // Stand-in for Unity's WWW: reads a file:// URL or a plain path; the download ends on the next frame.
    public sealed class WWW : IDisposable {
        readonly string path;
        readonly int readyFrame;
        byte[] data;
        string error;

        public WWW(string url) {
            path = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            readyFrame = Headless.frame + 1;
            // Any URL with a scheme other than file: fails with this fixed error and is never
            // fetched, unlike Unity's WWW, which downloads http and https URLs; on the ready
            // frame, text then gives an empty string and texture carries null bytes.
            if (url.Contains("://") && !url.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) error = "Cannot connect to destination host";
        }

        internal bool isDone => Headless.frame >= readyFrame;

        public void Dispose() { data = null; }

        byte[] Bytes() {
            if (!isDone || error != null) return null;
            if (data == null) {
                try { data = File.ReadAllBytes(path); }
                catch (Exception ex) { error = ex.Message; }
            }
            return data;
        }

        public string text {
            get {
                byte[] b = Bytes();
                if (b == null) return "";
                using (var r = new StreamReader(new MemoryStream(b), Encoding.UTF8, true)) return r.ReadToEnd();
            }
        }

        public Texture2D texture {
            get {
                byte[] b = Bytes();
                return new Texture2D { name = Path.GetFileNameWithoutExtension(path), bytes = b };
            }
        }
    }
}
