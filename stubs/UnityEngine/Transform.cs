// Stand-in for the Unity engine: a transform keeps its place and turn relative to its parent, so a
// child moves and turns with it. Translate and Rotate work in the object's own axes.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		internal Transform padre;
		internal readonly List<Transform> hijos = new List<Transform> ();
		private Vector3 posicionLocal;
		private Quaternion rotacionLocal = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			// World position here ignores the parent's localScale, unlike Unity, where a scaled
			// parent also scales the child's offset; rotation and Translate likewise never take
			// scale into account.
			get { return padre == null ? posicionLocal : padre.position + padre.rotation * posicionLocal; }
			set { posicionLocal = padre == null ? value : Quaternion.Inversa (padre.rotation) * (value - padre.position); }
		}

		public Quaternion rotation {
			get { return padre == null ? rotacionLocal : padre.rotation * rotacionLocal; }
			set { rotacionLocal = padre == null ? value : Quaternion.Inversa (padre.rotation) * value; }
		}

		public int childCount {
			get { return hijos.Count; }
		}

		public void SetParent (Transform parent) {
			SetParent (parent, true);
		}

		public void SetParent (Transform parent, bool worldPositionStays) {
			Vector3 posicion = position;
			Quaternion giro = rotation;
			if (padre != null) {
				padre.hijos.Remove (this);
			}
			padre = parent;
			if (parent != null) {
				parent.hijos.Add (this);
				Engine.Mover (gameObject, parent.gameObject.enEscena);
			}
			if (worldPositionStays) {
				position = posicion;
				rotation = giro;
			}
		}

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Rotate (Vector3 eulers) {
			rotacionLocal = rotacionLocal * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}

		internal void Copiar (Transform origen) {
			posicionLocal = origen.posicionLocal;
			rotacionLocal = origen.rotacionLocal;
			localScale = origen.localScale;
		}
	}
}
