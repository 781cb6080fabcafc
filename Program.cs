/*
 * Steps a FreeCamera on a bare body once per input line: each line sets the held keys and axes,
 * then FixedUpdate runs, the body moves by its velocity times deltaTime, LateUpdate runs and the
 * pose is printed.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Makes float.Parse and the printed numbers use a dot as the decimal mark.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var body = new GameObject();
var rb = body.AddComponent<Rigidbody>();
var camera = body.AddComponent<FreeCamera>();
var pivot = new Transform();
void Set( string name, object value ) => typeof( FreeCamera ).GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( camera, value );
Set( "force", new Vector3( 1, 1, 1 ) );
Set( "rotateSpeed", 90f );
Set( "moveArea", new Vector3( 10, 5, 10 ) );
Set( "rotateRoot", pivot );
body.SendMessage( "Awake" );

string line;
while( ( line = Console.ReadLine() ) != null )
{
    Input.axes.Clear();
    Input.keys.Clear();
    foreach( var word in line.Split( ' ', StringSplitOptions.RemoveEmptyEntries ) )
    {
        // Underscores stand for spaces, so "a_b=0.5" sets axis "a b" to 0.5.
        var pair = word.Replace( '_', ' ' ).Split( '=' );
        if( pair.Length > 1 )
        {
            Input.axes[pair[0]] = float.Parse( pair[1] );
        }
        else if( Enum.TryParse( word, out KeyCode key ) )
        {
            Input.keys.Add( key );
        }
    }
    body.SendMessage( "FixedUpdate" );
    // With velocity (1, 0, 0) and deltaTime 0.02, x grows by 0.02 per line.
    body.transform.position += rb.velocity * Time.deltaTime;
    body.SendMessage( "LateUpdate" );
    var position = body.transform.position;
    Console.WriteLine( $"position {position.x:0.##} {position.y:0.##} {position.z:0.##} yaw {body.transform.localEulerAngles.y:0.##} pitch {pivot.localEulerAngles.x:0.##}" );
}
