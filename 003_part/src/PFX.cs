/*
 * Runs a group of legacy particle emitters on a timer through playing, stopping and finished
 * stages. PlayPfx starts a timeline, and each frame Update advances it and lets each emitter emit
 * only inside its own time window. When the timeline runs past life without looping, StopPfx turns
 * emission off. Update then either shortens particle lifetimes over fadeDelay or waits until no
 * particles are left. When it finishes, the object can destroy itself and a stored callback runs.
 */
using System;
using UnityEngine;

public class PFX : MonoBehaviour
{
	public delegate void OnPfxFinishFunc( object userData );
	private enum _STAGE{ STOPPED, PLAYING, STOPPING }
	[System.Serializable]
	public enum _DESTROY_MODE{ FADE, PARTICLE_DISAPPEAR }
	/// <summary>
	/// One emitter and the window, in seconds of playing time, in which Update lets it emit; both
	/// ends of the window are exclusive.
	/// </summary>
	[System.Serializable]
	public class Emitter {
		public ParticleEmitter emitter;
		/// <summary>
		/// Filled only by ResetEmitterArray and not saved with the component.
		/// </summary>
		[System.NonSerialized]
		public ParticleAnimator particleAnimator;
		public float beginTime;
		public float endTime;
	}

	public float  life = 1.0f;
	public float  fadeDelay = 0.5f;
	public bool  loop= true;
	public bool  autoDestroy= true;
	public Emitter[] emittersArray;
	public _DESTROY_MODE destroyMode;
	private float playingTime;
	private float fadingRemainTime;
	private _STAGE playingStage = _STAGE.STOPPED;
	private OnPfxFinishFunc onPfxFinishFunc;
	private object pfxFinishUserData;

	void Start()
	{
		// A negative delay is clamped to zero, so the fade countdown ends on the first stopping
		// frame.
		if ( fadeDelay <= 0 ) {
			fadeDelay = 0;
		}
		if ( emittersArray == null || emittersArray.Length == 0 ) {
			ResetEmitterArray();
		}
		PlayPfx();
	}

	[ContextMenu("Reset Emitters Array")]
	public void ResetEmitterArray(){
		Component[] components = gameObject.GetComponentsInChildren( typeof(ParticleEmitter) );
		emittersArray = new Emitter[components.Length];
		for ( int i = 0; i < components.Length; ++i ) {
			ParticleEmitter pe = components[i] as ParticleEmitter;
			pe.emit = false;
			emittersArray[i] = new Emitter();
			emittersArray[i].emitter = pe;
			emittersArray[i].beginTime = 0;
			emittersArray[i].endTime = 1;

			emittersArray[i].particleAnimator = pe.gameObject.GetComponentInChildren( typeof(ParticleAnimator) ) as ParticleAnimator;
			if ( emittersArray[i].particleAnimator != null ) {
				emittersArray[i].particleAnimator.autodestruct = false;
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		if ( playingStage == _STAGE.STOPPED ) {
			return;
		}
		if ( playingStage == _STAGE.PLAYING  ) {
			playingTime += Time.deltaTime;
			// Example: with life 1, playingTime 0.98 plus a 0.05 frame gives 1.03, which wraps to
			// 0.03 when looping and stops the effect otherwise.
			if ( loop ) {
				if ( playingTime > life ) {
					playingTime -= life;
				}
			}
			if ( playingTime > life  ) {
				StopPfx();
			} else {
				for ( int i= 0; i < emittersArray.Length; ++i ) {
					emittersArray[i].emitter.emit = ( playingTime > emittersArray[i].beginTime && playingTime < emittersArray[i].endTime );
				}
			}
		} else if ( playingStage == _STAGE.STOPPING ) {
			// FADE ends when the fadeDelay countdown runs out; PARTICLE_DISAPPEAR ends when no
			// emitter has particles left.
			fadingRemainTime -= Time.deltaTime;
			if ( destroyMode == _DESTROY_MODE.FADE ) {
				if ( fadingRemainTime <= 0 ) { 
					playingStage = _STAGE.STOPPED;
				} else {
					FadePfx();
				}
			} else if ( destroyMode == _DESTROY_MODE.PARTICLE_DISAPPEAR  ) {
				if ( IsPfxDead() ) {
					playingStage = _STAGE.STOPPED;
				}
			} else {
				playingStage = _STAGE.STOPPED;
			}
			if ( playingStage == _STAGE.STOPPED ) {
				playingTime = 0;
				// Destroy takes effect after the current frame, so the callback below still runs.
				if ( autoDestroy ) {
					UnityEngine.Object.Destroy( this.gameObject );
				}
				if ( onPfxFinishFunc != null ) {
					onPfxFinishFunc.Invoke( pfxFinishUserData );
				}
			}
		} 

	}

	private void FadePfx() {
		for ( int i= 0; i < emittersArray.Length; ++i ) {
			Particle[] particles = emittersArray[i].emitter.particles;
			Particle[] newParticles = new Particle[particles.Length];
			for( int j = 0; j < particles.Length; ++j ) {
				newParticles[j] = new Particle();
				newParticles[j] = particles[j];
				// Capping energy at the remaining fade time makes every particle expire by the end
				// of the fade; for example, energy 2 with 0.3 seconds left becomes 0.3.
				if ( newParticles[j].energy > fadingRemainTime ) {
					newParticles[j].energy = fadingRemainTime;
				}
			}
			// The edited particles take effect only once the array is assigned back to the
			// emitter.
			emittersArray[i].emitter.particles = newParticles;
		}
	}

	[ContextMenu("Stop PFX")]
	public void StopPfx() {
		// Only a playing effect can begin stopping, so repeated calls during a fade do nothing.
		if ( playingStage != _STAGE.PLAYING ) {
			return;
		}
		playingStage = _STAGE.STOPPING;
		fadingRemainTime = fadeDelay;
		for ( int i= 0; i < emittersArray.Length; ++i ) {
			emittersArray[i].emitter.emit = false;
		}
	}

	[ContextMenu("Play PFX")]
	public void PlayPfx() {
		// Calling this during STOPPING is allowed; it cancels the fade and rewinds the timeline to
		// zero.
		if ( playingStage == _STAGE.PLAYING ) {
			return;
		}
		playingStage = _STAGE.PLAYING;
		playingTime = 0;
		for ( int i= 0; i < emittersArray.Length; ++i ) {
			emittersArray[i].emitter.emit = false;
			// Emitters whose window starts at exactly zero get one immediate Emit call before
			// Update runs.
			if ( emittersArray[i].beginTime == 0.0f ) {
				emittersArray[i].emitter.Emit();
			}
		}
	}

	private bool IsPfxDead(){
		// Also returns true when the emitter array is empty.
		for ( int i= 0; i < emittersArray.Length; ++i ) {
			if ( emittersArray[i].emitter.particleCount > 0 ) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Replaces any earlier callback; the user data is passed back unchanged when the effect
	/// finishes.
	/// </summary>
	public void SetFinishCallback( OnPfxFinishFunc finishFun, object userData ) {
		onPfxFinishFunc = finishFun;
		pfxFinishUserData = userData;
	}
}
