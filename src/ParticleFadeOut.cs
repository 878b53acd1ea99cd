using UnityEngine;


//This script always assumes that immediate child objects of the parent that owns the script are particle systems

public class ParticleFadeOut : MonoBehaviour
{
	UnityEngine.ParticleSystem[] systems;

	float timePassed;
	bool fadeOut = false;

	float delay = 3;
	float alphaMult = 1f;

	void Start ()
	{
		systems = new UnityEngine.ParticleSystem[transform.childCount];
		int currIndex = 0;
		foreach (Transform child in this.transform)
		{
			UnityEngine.ParticleSystem ps = child.GetComponent<UnityEngine.ParticleSystem>();
			systems[currIndex++] = ps;
		}

		foreach (UnityEngine.ParticleSystem x in systems)
		{
			// Applied once at Start, so later scale changes won't resize particles.
			x.startSize *= transform.localScale.x;
		}

		MainCameraScript.showLevelUpEffect += turnParticlesOn;
		MainCameraScript.hideLevelUpEffect += turnParticlesOff;
		// Emission is cut before deactivating, so the effect stays hidden until showLevelUpEffect
		// fires, and turnParticlesOn reactivates the object.
		turnParticlesOff();
		this.gameObject.SetActive(false);
	}

	public void turnParticlesOff()
	{
		foreach (ParticleSystem system in systems)
		{
			system.enableEmission = false;
		}
	}

	public void turnParticlesOn()
	{
		this.gameObject.SetActive(true);
		foreach (ParticleSystem system in systems)
		{
			system.enableEmission = true;
		}
	}

	//this is so that the particles on either side of the screen aren't both reversed first, & are instead on the right side
	public void OnWillRenderObject()
	{
		// A negative world x scale means a parent flipped it; flipping local x makes world x
		// positive again.
		if(transform.lossyScale.x < 0)
		{
			transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
		}
	}

	void toggleParticleSystem(UnityEngine.ParticleSystem particleSystem)
	{
		UnityEngine.ParticleSystem.Particle[] particles = new UnityEngine.ParticleSystem.Particle[particleSystem.particleCount];
		particleSystem.GetParticles(particles);
		for (int i = 0; i < particles.Length; i++)
		{
			// Alpha truncates toward zero, e.g. 201 × 0.5 gives 100.
			particles[i].color = new Color32(particles[i].color.r, particles[i].color.g, particles[i].color.b, (byte)(particles[i].color.a * alphaMult));
		}
		particleSystem.SetParticles(particles, particles.Length);
	}

	void Update()
	{
	}

	void LateUpdate()
	{
	}

	void OnDestroy()
	{
		// The events are static, so without unsubscribing they would keep calling this destroyed
		// object.
		MainCameraScript.showLevelUpEffect -= turnParticlesOn;
		MainCameraScript.hideLevelUpEffect -= turnParticlesOff;
	}
}
