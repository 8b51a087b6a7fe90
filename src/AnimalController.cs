/*
 * Moves an animal along its forward axis while isPanic is set, which starts true, and removes it
 * once it strays far from the player. Shots arrive through the static Weapon.OnShoot event, which
 * is subscribed in Start and unsubscribed in OnDestroy so destroyed animals get no calls. A nearby
 * shot switches a living animal to running. Death stops movement and updates the GM counters and
 * tempMoney.
 */
using UnityEngine;

public class AnimalController : MonoBehaviour {

    public string Type;

    private Animation anim;
    private Transform player;

    private bool isDead;

    private float additionalSpeed;

    private bool isPanic = true;

    void Start()
    {
        anim = GetComponent<Animation>();
        player = GameObject.FindGameObjectWithTag("Player").transform;
        anim.Play("idle");
        Weapon.OnShoot += ShootingRun;
        // случайное число, для того чтоб животные бежали с разной скоростью
        additionalSpeed = Random.Range(-3, 3);

    }

    void FixedUpdate()
    {
        if (isPanic) Mover();

        //уничтожает животных за спиной игрока, чтоб не занимали память
        if (Time.frameCount % 10 == 0)
        {
            // This check runs only on every tenth frame, so far-off animals are removed a little
            // late but checked less often.
            if (GM.sqrDist(transform.position, player.position) > 22500)
            {
                Destroy(gameObject);
                // Death has already decremented animalCounter for dead animals, so this keeps each
                // animal counted down once.
                if (!isDead) GM.Instance.animalCounter--;
            }

        }
    }

    void ShootingRun()
    {
        // The !isDead check stops a later shot from restarting movement on a corpse.
        if (GM.sqrDist(transform.position, player.position) < 2500 && !isDead)
        {
            isPanic = true;
            anim.Play("run");
        }
    }

    void Mover()
    {
        // additionalSpeed comes from the integer Random.Range(-3, 3), so it is one of -3 to 2;
        // with CommonSpeed 10, speeds range from 7 to 12 units per second.
        transform.position += transform.forward * Time.deltaTime * (GM.CommonSpeed + additionalSpeed);
    }

    void OnDestroy()
    {
        Weapon.OnShoot -= ShootingRun;
    }

    public void Death()
    {
        anim.Play("death");
        isPanic = false;
        isDead = true;
        GM.Instance.animalCounter--;
        GM.Instance.AnimalCounter(Type);
        GM.Instance.tempMoney += 30;
    }

       



}
