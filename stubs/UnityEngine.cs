// A plain stand-in for the Unity engine, not the engine: only the members the game's scripts call, and the
// engine's part of driving them (Engine.Frame runs one frame, Engine.Clear empties the scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool ( Object Target )
		{
			return Target != null && !Target.destroyed;
		}

		/// <summary>
		/// A destroyed component leaves its object and gets no more calls.
		/// </summary>
		public static void Destroy ( Object Target )
		{
			Target.destroyed = true;
			if ( Target is Component Comp )
				Comp.gameObject.components.Remove( Comp );
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject ( string name )
		{
			this.name = name;
			Engine.Objects.Add( this );
		}

		public T AddComponent<T> ( ) where T : Component, new()
		{
			T Comp = new T { gameObject = this, name = name };
			components.Add( Comp );
			if ( activeSelf )
				Comp.Wake();
			return Comp;
		}

		/// <summary>
		/// The first component of type T, subclasses included.
		/// </summary>
		public T GetComponent<T> ( )
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Activating wakes each component (Awake once, then OnEnable); deactivating calls OnDisable.
		/// </summary>
		public void SetActive ( bool value )
		{
			if ( activeSelf == value )
				return;
			activeSelf = value;
			foreach ( Component Comp in components.ToList() )
			{
				if ( value )
					Comp.Wake();
				else if ( Comp is Behaviour B && B.enabled )
					Comp.Call( "OnDisable" );
			}
		}

		public static GameObject Find ( string name )
		{
			return Engine.Objects.FirstOrDefault( Go => Go.activeSelf && Go.name == name );
		}

		public void SendMessage ( string method, object value = null )
		{
			foreach ( Component Comp in components.ToList() )
				Comp.Call( method, value );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		bool awoken;

		public T GetComponent<T> ( )
		{
			return gameObject.GetComponent<T>();
		}

		internal void Wake ( )
		{
			if ( !awoken )
			{
				awoken = true;
				Call( "Awake" );
			}
			if ( !( this is Behaviour B ) || B.enabled )
				Call( "OnEnable" );
		}

		/// <summary>
		/// Calls the named method, private ones too, if this component has it and is not destroyed.
		/// </summary>
		internal void Call ( string method, object value = null )
		{
			MethodInfo Method = GetType().GetMethod( method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
			if ( !destroyed && Method != null )
				Method.Invoke( this, BindingFlags.DoNotWrapExceptions, null, Method.GetParameters().Length == 0 ? null : new[] { value }, null );
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool started;

		/// <summary>
		/// Turning it off or on, on an active object, calls OnDisable or OnEnable.
		/// </summary>
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if ( _enabled == value )
					return;
				_enabled = value;
				if ( gameObject.activeSelf )
					Call( value ? "OnEnable" : "OnDisable" );
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine to its first yield now; after each yield it goes on in the next frame, after Update.
		/// </summary>
		public void StartCoroutine ( IEnumerator Routine )
		{
			if ( Routine.MoveNext() )
				Engine.Routines.Add( Routine );
		}
	}

	public static class Engine
	{
		internal static List<GameObject> Objects = new List<GameObject>();
		internal static List<IEnumerator> Routines = new List<IEnumerator>();

		/// <summary>
		/// One frame of the given seconds: Start and Update go to each enabled behaviour of each active
		/// object, then the coroutines that were waiting step on.
		/// </summary>
		public static void Frame ( float seconds )
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			List<IEnumerator> Waiting = Routines.ToList();
			foreach ( GameObject Go in Objects.ToList() )
			{
				foreach ( Behaviour B in Go.components.OfType<Behaviour>().ToList() )
				{
					if ( Go.activeSelf && B.enabled )
					{
						if ( !B.started )
						{
							B.started = true;
							B.Call( "Start" );
						}
						B.Call( "Update" );
					}
				}
			}
			foreach ( IEnumerator Routine in Waiting )
			{
				if ( !Routine.MoveNext() )
					Routines.Remove( Routine );
			}
		}

		public static void Clear ( )
		{
			Objects.Clear();
			Routines.Clear();
			Time.timeScale = 1.0f;
		}
	}

	public class Transform
	{
		public Vector3 localPosition, localScale = Vector3.one;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 one = new Vector3( 1, 1, 1 );

		public Vector3 ( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp ( Vector3 a, Vector3 b, float t )
		{
			return new Vector3( a.x + ( b.x - a.x ) * t, a.y + ( b.y - a.y ) * t, a.z + ( b.z - a.z ) * t );
		}

		public static Vector3 MoveTowards ( Vector3 current, Vector3 target, float maxDistanceDelta )
		{
			float Distance = MathF.Sqrt( ( target.x - current.x ) * ( target.x - current.x ) + ( target.y - current.y ) * ( target.y - current.y ) + ( target.z - current.z ) * ( target.z - current.z ) );
			return Distance <= maxDistanceDelta ? target : Lerp( current, target, maxDistanceDelta / Distance );
		}

		public static bool operator == ( Vector3 a, Vector3 b )
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator != ( Vector3 a, Vector3 b )
		{
			return !( a == b );
		}

		public override bool Equals ( object other )
		{
			return other is Vector3 v && v == this;
		}

		public override int GetHashCode ( )
		{
			return ( x, y, z ).GetHashCode();
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// To the nearest whole number, halves to even, as the engine rounds.
		/// </summary>
		public static int RoundToInt ( float f )
		{
			return (int)Math.Round( f );
		}
	}

	public static class Time
	{
		public static float deltaTime, unscaledDeltaTime, timeScale = 1.0f;
	}

	/// <summary>
	/// Kept in memory while the program runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> Ints = new Dictionary<string, int>();

		public static int GetInt ( string key, int defaultValue )
		{
			return Ints.GetValueOrDefault( key, defaultValue );
		}

		public static void SetInt ( string key, int value )
		{
			Ints[ key ] = value;
		}
	}

	public static class Debug
	{
		public static void Log ( object message )
		{
			Console.WriteLine( message );
		}

		public static void LogWarning ( object message, Object context )
		{
			Console.WriteLine( "Warning: " + message + " (" + context.name + ")" );
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play ( )
		{
			isPlaying = true;
			Debug.Log( name + " plays" );
		}
	}
}
