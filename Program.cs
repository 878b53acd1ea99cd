/*
 * Builds a parent object scaled on x by the second argument, with as many child particle systems
 * as the first argument, and adds ParticleFadeOut to it. It then drives it through start,
 * level-up, two rendered frames, level end and destroy, printing the state after each step.
 */
using System;
using System.Linq;
using UnityEngine;

GameObject effect = new GameObject();
effect.transform.localScale = new Vector3(float.Parse(args[1]), 1, 1);
ParticleSystem[] systems = new ParticleSystem[int.Parse(args[0])];
for (int i = 0; i < systems.Length; i++)
{
	GameObject child = new GameObject();
	systems[i] = child.AddComponent<ParticleSystem>();
	child.transform.SetParent(effect.transform);
}
effect.AddComponent<ParticleFadeOut>();

// Each line shows the parent's active flag and x scale, then each system's start size and emission
// flag.
void Print(string step) => Console.WriteLine($"{step}: {effect.activeSelf} {effect.transform.localScale.x}" + string.Concat(systems.Select(system => $" {system.startSize} {system.enableEmission}")));

effect.SendMessage("Start");
Print("start");
MainCameraScript.showLevelUpEffect();
Print("level up");
effect.SendMessage("OnWillRenderObject");
Print("frame");
effect.SendMessage("OnWillRenderObject");
Print("frame");
MainCameraScript.hideLevelUpEffect();
Print("level done");
effect.SendMessage("OnDestroy");
// The ?. skips the call if the delegate is null at this point.
MainCameraScript.showLevelUpEffect?.Invoke();
Print("destroyed, level up");
