/*
 * Holds a particle emitter off for delayTime seconds and then turns it on. Once delayTime +
 * delayPlusTime has also run out, it scales the emitter's min and max emission by a factor that
 * falls from 1 to 0 over about one second. With delayTime 2 and delayPlusTime 1, emission starts
 * after 2 s and the ramp starts 1 s later.
 */
using System;
using UnityEngine;

[Serializable]
public partial class rampDownParticle : MonoBehaviour
{
	public float rampDownTime, delayTime, delayPlusTime, origMinEmission, origMaxEmission;
	public rampDownParticle()
	{
		rampDownTime = 1;
	}

	public virtual void Start()
	{
// The emission rates are captured here and stay fixed, so each frame's scaling is based on these
// values rather than on the previous frame's scaled ones.
origMinEmission = GetComponent<ParticleEmitter>().minEmission;
origMaxEmission = GetComponent<ParticleEmitter>().maxEmission;
GetComponent<ParticleEmitter>().emit= false;
	}

	public virtual void Update()
	{
		if (delayTime + delayPlusTime > 0)
{
delayTime -= Time.deltaTime;
}
if (delayTime <= 0 && !GetComponent<ParticleEmitter>().emit)
{
GetComponent<ParticleEmitter>().emit= true;
}
if (delayTime + delayPlusTime <= 0)
{
GetComponent<ParticleEmitter>().minEmission= origMinEmission * rampDownTime;
GetComponent<ParticleEmitter>().maxEmission= origMaxEmission * rampDownTime;
rampDownTime -= Time.deltaTime;
// The factor stops at 0, which leaves emission at zero rather than going negative.
if (rampDownTime < 0)
{
rampDownTime = 0;
}
}
	}

	public virtual void Main()
	{
	}
} // class rampDownParticle
