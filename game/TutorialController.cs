/*
 * Runs a step-by-step tutorial while the player has little grass. CheckStep starts at step 0 with
 * no grass or at step 3 with one grass, and otherwise turns the tutorial off. Each frame,
 * CheckComplete tests the current step's goal and sets isCompleted; CheckAndSetCompleted then
 * advances and calls ShowStep. ShowStep swaps the visible step object and ends the tutorial once
 * the index passes the last entry in Steps.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialController : MonoBehaviour
{
	public Camera guiCamera;
	public HeroController HeroCtrl;
	public ItemsFactory GrassCtrl;
	public EnemySpawmerInit EnemySpawmerCtrl;
	public AimController AimCtrl;
	public HeroHealth LifeCtrl;
	public GameObject[] Steps;
	private int currentStep;
	private int currentGrass;
	private bool isActive;
	private bool isCompleted;
	private GameObject enemy;
	private EnemyController enemyCtrl;
	private bool enemyInvoked;

	public virtual void Start()
	{
		CheckStep();
	}

	public virtual void Update()
	{
		if (isActive)
		{
			CheckComplete();
			CheckAndSetCompleted();
		}
	}

	public virtual void CheckAndSetCompleted()
	{
		if (isCompleted)
		{
			isCompleted = false;
			currentStep++;
			ShowStep();
		}
	}

	public virtual void CheckStep()
	{
		WorldSky.IsOnTutorial = true;
		isActive = true;
		currentGrass = GameState.GetCurrent("grass");
		if (currentGrass == 0)
		{
			currentStep = 0;
			SetState();
			ShowStep();
		}
		else if (currentGrass == 1)
		{
			currentStep = 3;
			SetState();
			ShowStep();
		}
		else
		{
			isActive = false;
			WorldSky.IsOnTutorial = false;
		}
	}

	public virtual void SetState()
	{
		if (isActive) gameObject.SetActive(true);
		else gameObject.SetActive(false);
	}

	public virtual void CheckComplete()
	{
		GameObject go;
		switch (currentStep)
		{
			case 0:
				if (AimCtrl.useJoystick)
				{
					AimCtrl.mobileJoystick.Highlight("axe");
					AimCtrl.mobileJoystick.Highlight("propeller");
				}
				go = GrassCtrl.GetGrassTutorial();
				if (!go) return;
				Vector3 point = guiCamera.WorldToViewportPoint(go.transform.position);
				// Complete once the tutorial grass is strictly inside the GUI camera's view.
				if (point.x > 0 && point.x < 1 && point.y > 0 && point.y < 1)
				{
					isCompleted = true;
					if (AimCtrl.useJoystick)
					{
						AimCtrl.mobileJoystick.StopHighlight("axe");
						AimCtrl.mobileJoystick.StopHighlight("propeller");
					}
				}
				break;
			case 1:
				if (AimCtrl.useJoystick) AimCtrl.mobileJoystick.Highlight("fire");
				GameObject shield = GrassCtrl.GetShieldTutorial();
				// Complete when the shield is gone or its renderer is hidden.
				if (!shield || (shield && !shield.gameObject.renderer.enabled))
				{
					isCompleted = true;
					if (AimCtrl.useJoystick) AimCtrl.mobileJoystick.StopHighlight("fire");
				}
				break;
			case 2:
				go = GrassCtrl.GetGrassTutorial();
				if (!go) isCompleted = true;
				break;
			case 3:
				// Steps 3 and 5 wait for onTapOK; step 3 keeps the life display tilting until
				// then.
				LifeCtrl.Tilt();
				break;
			case 4:
				// enemyInvoked keeps only one spawn pending; it clears once the enemy exists, and
				// the step completes when that enemy is dead.
				if (enemyInvoked) return;
				if (!enemy)
				{
					Invoke("SpawmEnemyTutorial", 5.0f);
					enemyInvoked = true;
				}
				else if (enemyCtrl && enemyCtrl.isDead) isCompleted = true;
				break;
		}
	}

	public virtual void onTapOK()
	{
		// Only steps 3 and 5 advance on the OK button.
		if (currentStep != 3 && currentStep != 5) return;
		if (currentStep == 3) LifeCtrl.StopTilt();
		isCompleted = true;
		CheckAndSetCompleted();
	}

	public virtual void SpawmEnemyTutorial()
	{
		enemy = EnemySpawmerCtrl.CreateEnemyTutorial();
		enemyCtrl = enemy.GetComponent("EnemyController") as EnemyController;
		enemyInvoked = false;
	}

	public virtual void ShowStep()
	{
		// Hides the previous step's object before showing the next one.
		if (currentStep > 0) Steps[currentStep - 1].SetActive(false);
		if (currentStep > Steps.Length - 1)
		{
			isActive = false;
			WorldSky.IsOnTutorial = false;
			SetState();
		}
		else Steps[currentStep].SetActive(true);
	}
}
