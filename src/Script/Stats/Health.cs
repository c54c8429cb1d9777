/*
 * Stores current and maximum health and pushes every change to a HealthBar; Start resets health to
 * the maximum.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    public int maxHealth = 100;
    public int currentHealth;
    public HealthBar healthBar;

    public int GetHp()
    {
        return currentHealth;
    }
    
    // Start is called before the first frame update
    void Start()
    { 
        currentHealth = maxHealth;
        healthBar.SetMaxHealth(maxHealth);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Each Space press costs 20, so from 100, five presses reach 0, and nothing here stops
            // health from going lower.
            TakeDamage(20);
            Debug.Log(GetHp());
        }
    }
    
    void TakeDamage(int damage)
    {
        currentHealth -= damage;
        healthBar.SetHealth(currentHealth);
    }

    public void AddHealth(int hp)
    {
        // Nothing here caps the value, so healing can take health above maxHealth.
        currentHealth += hp;
        healthBar.SetHealth(currentHealth);
    }
}
