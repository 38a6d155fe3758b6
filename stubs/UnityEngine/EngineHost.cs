// Stand-in for the engine's host and player loop (not a Unity API): Program.cs and the tests call
// Boot, Tick and Quit. It keeps the live objects, sends their messages and runs coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.LowLevel;
using UnityEngine.PlayerLoop;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>The time one tick advances, in seconds.</summary>
		public const float FrameTime = 1f / 60f;

		private static readonly List<GameObject> gameObjects = new List<GameObject>();

		private static readonly List<ScriptableObject> assets = new List<ScriptableObject>();

		private static readonly List<Object> pendingDestroy = new List<Object>();

		private static readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>
		/// The behaviours there are as the frame starts, gathered once for all its phases; a phase
		/// sends its message to those of them that are enabled (OnEnable sent) and started.
		/// </summary>
		private static readonly List<MonoBehaviour> frameBehaviours = new List<MonoBehaviour>();

		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		private static readonly Dictionary<Type, Action> engineSteps = new Dictionary<Type, Action>
		{
			{ typeof(UnityEngine.PlayerLoop.FixedUpdate.ScriptRunBehaviourFixedUpdate), () => SendToEnabled("FixedUpdate") },
			{ typeof(Update.ScriptRunBehaviourUpdate), () => SendToEnabled("Update") },
			{ typeof(Update.ScriptRunDelayedDynamicFrameRate), () => ResumeCoroutines(false) },
			{ typeof(PreLateUpdate.ScriptRunBehaviourLateUpdate), () => SendToEnabled("LateUpdate") },
			{ typeof(PostLateUpdate.FinishFrameRendering), () => ResumeCoroutines(true) }
		};

		/// <summary>The order in which the engine calls the start-up hooks.</summary>
		private static readonly RuntimeInitializeLoadType[] loadOrder =
		{
			RuntimeInitializeLoadType.SubsystemRegistration,
			RuntimeInitializeLoadType.AfterAssembliesLoaded,
			RuntimeInitializeLoadType.BeforeSplashScreen,
			RuntimeInitializeLoadType.BeforeSceneLoad,
			RuntimeInitializeLoadType.AfterSceneLoad
		};

		/// <summary>The loop Tick runs; the game may insert systems of its own into it.</summary>
		internal static PlayerLoopSystem CurrentLoop { get; set; } = DefaultLoop();

		/// <summary>Set by Application.Quit: the host stops ticking after this frame.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>
		/// Starts play anew: drops what a previous run left, then calls each
		/// [RuntimeInitializeOnLoadMethod] method of the assemblies, BeforeSceneLoad before AfterSceneLoad.
		/// </summary>
		public static void Boot(params Assembly[] assemblies)
		{
			foreach (GameObject go in gameObjects)
			{
				go.isDestroyed = true;
				go.components.ForEach(c => c.isDestroyed = true);
			}
			assets.ForEach(a => a.isDestroyed = true);
			gameObjects.Clear();
			assets.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			Time.Reset();
			Application.Reset();
			QuitRequested = false;
			CurrentLoop = DefaultLoop();
			Application.isPlaying = true;
			var hooks = from assembly in assemblies
				from type in assembly.GetTypes()
				where !type.ContainsGenericParameters
				from method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				let attribute = method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()
				where attribute != null
				orderby Array.IndexOf(loadOrder, attribute.loadType)
				select method;
			foreach (MethodInfo hook in hooks.ToList())
			{
				Invoke(hook, null);
			}
		}

		/// <summary>
		/// One frame: Start, then the player loop (FixedUpdate, Update, coroutines, LateUpdate, end of
		/// frame, each followed by what the game inserted in its phase), then the destroys.
		/// </summary>
		public static void Tick()
		{
			Time.Advance(FrameTime);
			frameBehaviours.Clear();
			foreach (GameObject go in gameObjects)
			{
				frameBehaviours.AddRange(go.components.OfType<MonoBehaviour>());
			}
			foreach (MonoBehaviour behaviour in frameBehaviours)
			{
				if (!behaviour.started && behaviour.onEnableSent)
				{
					behaviour.started = true;
					if (Send(behaviour, "Start") is IEnumerator routine)
					{
						StartCoroutine(behaviour, routine);
					}
				}
			}
			Run(CurrentLoop);
			while (pendingDestroy.Count > 0)
			{
				Object obj = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				DestroyNow(obj);
			}
		}

		/// <summary>The engine's loop as it starts: each phase holds the engine's own steps.</summary>
		internal static PlayerLoopSystem DefaultLoop()
		{
			return Node(null,
				Node(typeof(Initialization)),
				Node(typeof(EarlyUpdate)),
				Node(typeof(UnityEngine.PlayerLoop.FixedUpdate), Node(typeof(UnityEngine.PlayerLoop.FixedUpdate.ScriptRunBehaviourFixedUpdate))),
				Node(typeof(PreUpdate)),
				Node(typeof(Update), Node(typeof(Update.ScriptRunBehaviourUpdate)), Node(typeof(Update.ScriptRunDelayedDynamicFrameRate))),
				Node(typeof(PreLateUpdate), Node(typeof(PreLateUpdate.ScriptRunBehaviourLateUpdate))),
				Node(typeof(PostLateUpdate), Node(typeof(PostLateUpdate.FinishFrameRendering))));
		}

		private static PlayerLoopSystem Node(Type type, params PlayerLoopSystem[] subSystems)
		{
			return new PlayerLoopSystem { type = type, subSystemList = subSystems };
		}

		private static void Run(PlayerLoopSystem system)
		{
			if (system.type == typeof(UnityEngine.PlayerLoop.FixedUpdate) && Time.deltaTime <= 0f)
			{
				// Fixed steps follow scaled time: a frame with time stopped (timeScale 0) takes none.
				return;
			}
			if (system.updateDelegate != null)
			{
				try
				{
					system.updateDelegate();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			else if (system.type != null && engineSteps.TryGetValue(system.type, out Action step))
			{
				step();
			}
			foreach (PlayerLoopSystem subSystem in system.subSystemList ?? Array.Empty<PlayerLoopSystem>())
			{
				Run(subSystem);
			}
		}

		/// <summary>
		/// Ends play: OnApplicationQuit, then Application.quitting, then OnDisable, then OnDestroy
		/// reach every live behaviour; then each asset gets OnDisable and OnDestroy.
		/// </summary>
		public static void Quit()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Send(behaviour, "OnApplicationQuit");
			}
			Application.RaiseQuitting();
			GameObject[] roots = gameObjects.Where(go => go.transform.parent == null).ToArray();
			foreach (GameObject root in roots)
			{
				root.Deactivate();
			}
			foreach (GameObject root in roots)
			{
				DestroyNow(root);
			}
			foreach (ScriptableObject asset in assets.ToArray())
			{
				DestroyNow(asset);
			}
			coroutines.Clear();
			Application.isPlaying = false;
		}

		internal static void Register(GameObject gameObject)
		{
			gameObjects.Add(gameObject);
		}

		internal static void Register(ScriptableObject asset)
		{
			assets.Add(asset);
		}

		internal static void Destroy(Object obj)
		{
			if (obj && !pendingDestroy.Contains(obj))
			{
				pendingDestroy.Add(obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj)
			{
				return;
			}
			switch (obj)
			{
				case GameObject go:
					go.Deactivate();
					DestroyHierarchy(go);
					go.transform.parent?.DetachChild(go.transform);
					break;
				case Transform:
					Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
					break;
				case Component component:
					DestroyComponent(component);
					component.gameObject.components.Remove(component);
					break;
				case ScriptableObject asset:
					Send(asset, "OnDisable");
					Send(asset, "OnDestroy");
					asset.isDestroyed = true;
					assets.Remove(asset);
					break;
				default:
					obj.isDestroyed = true;
					break;
			}
		}

		private static void DestroyHierarchy(GameObject go)
		{
			foreach (Component component in go.components.ToArray())
			{
				DestroyComponent(component);
			}
			foreach (Transform child in go.transform)
			{
				DestroyHierarchy(child.gameObject);
			}
			go.isDestroyed = true;
			gameObjects.Remove(go);
		}

		private static void DestroyComponent(Component component)
		{
			if (component is MonoBehaviour behaviour)
			{
				behaviour.Deactivate(true);
				if (behaviour.awoken)
				{
					Send(behaviour, "OnDestroy");
				}
			}
			component.isDestroyed = true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
		{
			foreach (Coroutine coroutine in coroutines.Where(c => c.owner == (object)owner && match(c)).ToList())
			{
				coroutine.finished = true;
				coroutines.Remove(coroutine);
			}
		}

		/// <summary>Runs a coroutine to its next yield and records what it then waits for.</summary>
		private static void Step(Coroutine coroutine)
		{
			bool more;
			try
			{
				more = coroutine.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more || coroutine.finished)
			{
				coroutine.finished = true;
				coroutines.Remove(coroutine);
				return;
			}
			object current = coroutine.routine.Current;
			coroutine.resumeFrame = Time.frameCount + 1;
			coroutine.resumeTime = current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
			coroutine.atEndOfFrame = current is WaitForEndOfFrame;
			if (coroutine.atEndOfFrame)
			{
				coroutine.resumeFrame = Time.frameCount;
			}
			coroutine.waitingOn = current as Coroutine;
			if (current is IEnumerator nested)
			{
				coroutine.waitingOn = StartCoroutine(coroutine.owner, nested);
			}
		}

		private static void ResumeCoroutines(bool endOfFrame)
		{
			bool resumed = true;
			while (resumed)
			{
				resumed = false;
				foreach (Coroutine coroutine in coroutines.ToArray())
				{
					bool ready = coroutine.waitingOn != null
						? coroutine.waitingOn.finished
						: Time.frameCount >= coroutine.resumeFrame && Time.time >= coroutine.resumeTime;
					if (!coroutine.finished && coroutine.atEndOfFrame == endOfFrame && ready)
					{
						Step(coroutine);
						resumed = true;
					}
				}
			}
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return gameObjects.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<MonoBehaviour>())
				.ToList();
		}

		private static void SendToEnabled(string message)
		{
			foreach (MonoBehaviour behaviour in frameBehaviours)
			{
				if (behaviour.onEnableSent && behaviour.started)
				{
					Send(behaviour, message);
				}
			}
		}

		/// <summary>
		/// Calls the parameterless method of that name the object's class declares, public or
		/// private, as the engine does; an exception it throws is logged, not passed on.
		/// </summary>
		internal static object Send(Object target, string message)
		{
			Type type = target.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
				{
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[(type, message)] = method;
			}
			return method == null || target.isDestroyed ? null : Invoke(method, target);
		}

		private static object Invoke(MethodInfo method, object target)
		{
			try
			{
				return method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		/// <summary>The live GameObject, component or asset with that instance id, or null.</summary>
		internal static Object FindObject(int instanceId)
		{
			IEnumerable<Object> all = gameObjects.SelectMany(go => go.components.Prepend<Object>(go)).Concat(assets);
			return all.FirstOrDefault(o => o.GetInstanceID() == instanceId && o);
		}
	}
}
