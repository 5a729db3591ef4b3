// Stand-in for the Unity engine: GameObject, Component, Behaviour and MonoBehaviour. SendMessage
// calls the named method, public or private, on every MonoBehaviour of the object, and throws when
// none has it, as the engine reports a message with no receiver.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public class GameObject : Object {
		internal readonly List<Component> componentes = new List<Component> ();
		internal bool activo = true;
		internal bool enEscena;
		/// <summary>
		/// Any string is accepted here; Unity throws when a tag is not defined in its tag list.
		/// </summary>
		public string tag = "Untagged";

		public GameObject (string name) : this (name, true) {
		}

		internal GameObject (string name, bool enEscena) {
			this.name = name;
			this.enEscena = enEscena;
			componentes.Add (new Transform { gameObject = this });
			if (enEscena) {
				Engine.escena.Add (this);
			}
		}

		public Transform transform {
			get { return (Transform)componentes[0]; }
		}

		public bool activeInHierarchy {
			get { return activo && (transform.padre == null || transform.padre.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is sent, as Unity would send.
		/// </summary>
		public void SetActive (bool value) {
			activo = value;
		}

		public static GameObject Find (string name) {
			return Engine.escena.Find (objeto => objeto.name == name && !objeto.destruido && objeto.activeInHierarchy);
		}

		public T GetComponent<T> () {
			foreach (Component componente in componentes) {
				if (componente is T encontrado) {
					return encontrado;
				}
			}
			return default(T);
		}

		/// <summary>The host's part: what a scene file holds.</summary>
		public T AddComponent<T> () where T : Component, new() {
			// No Awake or OnEnable runs here, unlike Unity; Start still waits for the next
			// Engine.Frame.
			T componente = new T { gameObject = this };
			componentes.Add (componente);
			return componente;
		}

		public void SendMessage (string methodName) {
			Enviar (methodName, null, false);
		}

		public void SendMessage (string methodName, object value) {
			Enviar (methodName, value, true);
		}

		private void Enviar (string metodo, object valor, bool conValor) {
			bool recibido = false;
			foreach (Component componente in componentes.ToArray ()) {
				if (componente is MonoBehaviour receptor) {
					recibido |= receptor.Llamar (metodo, valor, conValor);
				}
			}
			if (!recibido) {
				// Throws here, where Unity only logs an error and goes on.
				throw new MissingMethodException ("SendMessage " + metodo + " has no receiver on " + name);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		internal override bool Destruido {
			get { return destruido || gameObject.destruido; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName) {
			gameObject.SendMessage (methodName);
		}

		public void SendMessage (string methodName, object value) {
			gameObject.SendMessage (methodName, value);
		}

		internal virtual Component Clonar () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool iniciado;

		internal override Component Clonar () {
			MonoBehaviour copia = (MonoBehaviour)base.Clonar ();
			copia.iniciado = false;
			return copia;
		}

		// Calls every method of that name; one with no parameter also takes a message sent with a value.
		internal bool Llamar (string metodo, object valor, bool conValor) {
			bool llamado = false;
			for (Type tipo = GetType (); tipo != typeof(MonoBehaviour); tipo = tipo.BaseType) {
				foreach (MethodInfo info in tipo.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (info.Name != metodo) {
						continue;
					}
					int parametros = info.GetParameters ().Length;
					if (parametros == 0 || (parametros == 1 && conValor)) {
						try {
							info.Invoke (this, parametros == 0 ? null : new[] { valor });
						} catch (TargetInvocationException e) {
							ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
						}
						llamado = true;
					}
				}
			}
			return llamado;
		}
	}
}
