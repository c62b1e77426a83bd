/// <summary>
/// Moves this object to a world-space aim point each frame and keeps the shooting and propelling
/// flags, with a timed freeze that can override both. On Android or iPhone, Start spawns a joystick
/// prefab, and Update then reads the fire button, the propeller button and the aim position from
/// it. On other platforms the mouse position drives the aim and the aim sprite, and Fire1, Fire2
/// and the left mouse button set the flags. Setting isGUIStatic makes both methods return at once.
/// </summary>
[System.Serializable]
public class AimController : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject NewMobileJoystick;
    public UnityEngine.GameObject AxeHolder;
    public  bool isGUIStatic;
    public  bool isProppeling;
    public  bool isShooting;
    public  bool isTripleShoot;
    public  bool isBigShoot;
    public  bool isFrozen;
    public  float lastFreeze;
    public  float repeatFreezePeriod;
    public UnityEngine.GameObject aimSprite;
    public UnityEngine.Camera aimCamera;
    public UnityEngine.GameObject iMobileJoystick;
    public  bool useJoystick;
    public  MobileJoystick mobileJoystick;

    float  camWH;
    float  camHH;

	public void Start ()
	{
        if (isGUIStatic)
                return;
		
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
		{
		    useJoystick = true;
            // Initialise Mobile Joystick
            iMobileJoystick = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(NewMobileJoystick, new UnityEngine.Vector3(0,0,5), UnityEngine.Quaternion.identity);
		 	mobileJoystick = iMobileJoystick.GetComponent("MobileJoystick") as MobileJoystick;
		}				
	}
	public void Update () {
        if (isGUIStatic)
                    return;
        UnityEngine.Vector3 mousePos = new UnityEngine.Vector3();

        if (useJoystick) {
            // The joystick flags are read fresh every frame, while the mouse-branch flags latch
            // between their down and up events.
            isShooting = mobileJoystick.isFirePressed();
            isProppeling = mobileJoystick.isPropellerPressed();

            UnityEngine.Vector2 AxePos = mobileJoystick.GetAxePosition();
            // Viewport coordinates run from 0 to 1 from the bottom-left corner, and depth 5 places
            // the point 5 units in front of the camera.
            mousePos = aimCamera.ViewportToWorldPoint(new UnityEngine.Vector3(AxePos.x, AxePos.y, 5.0f));
        } else {

            mousePos = aimCamera.ScreenToWorldPoint(UnityEngine.Input.mousePosition);

            mousePos.z = 5;
            aimSprite.transform.position = mousePos;

     
            // A down event sets the flag, an up event clears it, and any other frame keeps the old
            // value, so the flag stays true while the button is held. The later mouse-button
            // checks can also set or clear it.
            isShooting = UnityEngine.Input.GetButtonDown("Fire1") ? true : isShooting;
            isShooting = UnityEngine.Input.GetButtonUp("Fire1") ? false : isShooting;

            isShooting = UnityEngine.Input.GetMouseButtonDown(0) ? true : isShooting;
            isShooting = UnityEngine.Input.GetMouseButtonUp(0) ? false : isShooting;
            isProppeling = UnityEngine.Input.GetButtonDown("Fire2") ? true : isProppeling;
            isProppeling = UnityEngine.Input.GetButtonUp("Fire2") ? false : isProppeling;
        }

        // Once the freeze period has passed, lastFreeze drops to 0. For example, with lastFreeze
        // 10 and period 2, time 12 keeps 10, but time 12.1 resets it to 0 and clears isFrozen.
        lastFreeze = UnityEngine.Time.time <= lastFreeze + repeatFreezePeriod ? lastFreeze : 0f;
        if (UnityEngine.Time.time > lastFreeze + repeatFreezePeriod)
            isFrozen = false;
        // The freeze check runs after input is read, so a freeze cancels that frame's flags.
        if (isFrozen)
        {
            isProppeling = false;
            isShooting = false;
        }
        // Only x and y follow the aim, because the Vector2 becomes a position with z 0.
        gameObject.transform.position = new UnityEngine.Vector2(mousePos.x, mousePos.y);
	}
	
}
