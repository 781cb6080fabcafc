// A plain stand-in for the Unity engine, with only the members called here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class RequireComponent : Attribute
{
    public RequireComponent( Type type )
    {
    }
}

public enum KeyCode
{
    LeftShift
}

public enum ForceMode
{
    VelocityChange
}

public struct Vector3
{
    public float x, y, z;

    public static Vector3 zero => new();

    public Vector3( float x, float y, float z ) => ( this.x, this.y, this.z ) = ( x, y, z );

    public static Vector3 operator +( Vector3 a, Vector3 b ) => new( a.x + b.x, a.y + b.y, a.z + b.z );

    public static Vector3 operator *( Vector3 a, float d ) => new( a.x * d, a.y * d, a.z * d );
}

public struct Quaternion
{
    /// <summary>
    /// Keeps angles as assigned, unlike Unity, which derives them from the rotation within 0 to
    /// 360.
    /// </summary>
    public Vector3 eulerAngles;
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

public static class Mathf
{
    public static float Repeat( float t, float length ) => t - MathF.Floor( t / length ) * length;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();

    public static float GetAxis( string axisName ) => axes.GetValueOrDefault( axisName );

    public static bool GetKey( KeyCode key ) => keys.Contains( key );
}

public class Transform
{
    public Vector3 position;
    public Quaternion localRotation;

    public Vector3 localEulerAngles
    {
        get => localRotation.eulerAngles;
        set => localRotation.eulerAngles = value;
    }
}

public class GameObject
{
    public Transform transform = new();
    public List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add( component );
        return component;
    }

    public void SendMessage( string methodName )
    {
        foreach( var component in components )
        {
            component.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.NonPublic )?.Invoke( component, null );
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.components.Find( component => component is T ) as T;
}

public class MonoBehaviour : Component
{
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    public void AddForce( Vector3 force, ForceMode mode )
    {
        // Adds at once, ignoring mode, unlike Unity, which applies forces at the physics step.
        velocity += force;
    }

    public void AddRelativeForce( Vector3 force, ForceMode mode )
    {
        // Turns the force by yaw only, where Unity uses the full rotation.
        var yaw = transform.localEulerAngles.y * MathF.PI / 180;
        var sin = MathF.Sin( yaw );
        var cos = MathF.Cos( yaw );
        AddForce( new( force.x * cos + force.z * sin, force.y, force.z * cos - force.x * sin ), mode );
    }
}
