/// <summary>
/// Plain data holder of public float settings for player size, rotation speed, health,
/// regeneration, damage, time penalties and movement. The empty constructor sets nothing, so every
/// field starts at zero until assigned.
/// </summary>
public class playerAttributes
{
    public float normalPlayerSize;
    public float shrinkPlayerSize;
    public float growPlayerSize;
    public float maxRotSpeedStandard;
    public float maxRotSpeedSlow;
    public float maxRotSpeedFast;
    public float damageInterval;
    public float maxHealth;
    public float healthRegenRate;
    public float regularTargetTimeScalar;
    public float platinumTargetTimeScalar;
    public float controlSensitivityScalar;
    public float maxMoveSpeed;
    public float healthRegenDelay;
    public float timePenaltyPerHit;
    public float healthDecreasePerHit;
	
	//
	// Constructors
	//
	
	public playerAttributes()
	{
	}
}
