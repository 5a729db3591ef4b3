// Stand-in for the Unity engine: the base of everything the engine keeps, with Instantiate and
// Destroy. An object given to Destroy goes at the end of the frame and then compares equal to null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		private string nombre = "";
		internal bool destruido;

		public string name {
			get { return nombre; }
			set { nombre = value; }
		}

		internal virtual bool Destruido {
			get { return destruido; }
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject origen = original as GameObject ?? ((Component)(Object)original).gameObject;
			var copias = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			GameObject copia = Copiar (origen, copias);
			copia.name = origen.name + "(Clone)";
			foreach (var par in copias) {
				if (par.Value is Component componente) {
					Reapuntar (componente, copias);
				}
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return (T)copias[original];
		}

		private static GameObject Copiar (GameObject origen, Dictionary<object, object> copias) {
			GameObject copia = new GameObject (origen.name);
			copia.tag = origen.tag;
			copia.activo = origen.activo;
			copias[origen] = copia;
			copias[origen.transform] = copia.transform;
			copia.transform.Copiar (origen.transform);
			foreach (Component componente in origen.componentes) {
				if (componente is Transform) {
					continue;
				}
				// Copies every field, private ones too, through MemberwiseClone; Unity copies only
				// serialized fields, so the others start at their defaults.
				Component nuevo = componente.Clonar ();
				nuevo.gameObject = copia;
				copia.componentes.Add (nuevo);
				copias[componente] = nuevo;
			}
			foreach (Transform hijo in origen.transform.hijos) {
				Copiar (hijo.gameObject, copias).transform.SetParent (copia.transform, false);
			}
			return copia;
		}

		// References that pointed inside the original now point at their copies.
		private static void Reapuntar (Component componente, Dictionary<object, object> copias) {
			for (Type tipo = componente.GetType (); tipo != typeof(Component); tipo = tipo.BaseType) {
				foreach (FieldInfo campo in tipo.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object valor = campo.GetValue (componente);
					// Only fields that point straight at a copied object are redirected; Unity
					// also redirects such references inside serialized arrays and lists.
					if (valor != null && copias.TryGetValue (valor, out object copia)) {
						campo.SetValue (componente, copia);
					}
				}
			}
		}

		public static void Destroy (Object obj) {
			Engine.Destruir (obj);
		}

		public static bool operator == (Object a, Object b) {
			bool anulado = (object)a == null || a.Destruido;
			bool bnulo = (object)b == null || b.Destruido;
			if (anulado || bnulo) {
				return anulado && bnulo;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}
}
