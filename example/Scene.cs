// Plays the engine's part: puts a body at each TAG:DISTANCE from the obstacle, starts the script,
// steps one frame, then has each body hit it in turn.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;

var obstacle = new GameObject("Obstacle");
obstacle.AddComponent<AudioSource>();
obstacle.AddComponent<MeshRenderer>();
obstacle.AddComponent<ParticleSystemMultiplier>();
var script = obstacle.AddComponent<ExplosionPhysicsForce>();
script.ps = new ParticleSystem();
var flags = BindingFlags.NonPublic | BindingFlags.Instance;
typeof(ExplosionPhysicsForce).GetField("t", flags).SetValue(script, new Text());
var bodies = Array.ConvertAll(args, arg =>
{
    var parts = arg.Split(':');
    var body = new GameObject(parts[0]);
    body.transform.position = new Vector3(float.Parse(parts[1]), 0, 0);
    body.AddComponent<Collider>();
    body.AddComponent<Rigidbody>();
    return body;
});
Call("Start");
MonoBehaviour.Frame();
foreach (var body in bodies) Call("OnCollisionEnter", new Collision(body));

void Call(string name, params object[] parameters) =>
    typeof(ExplosionPhysicsForce).GetMethod(name, flags).Invoke(script, parameters);
