// Stand-in for Unity's Coroutine: a running IEnumerator of a script; yielding one waits for it.
using System.Collections;

namespace UnityEngine {
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal bool done;
		internal bool stopped;
		internal int stepFrame;
		internal double resumeAt;
		internal Coroutine waitFor;
	}
}
