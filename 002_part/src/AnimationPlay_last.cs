using UnityEngine;

public class AnimationPlay_last : MonoBehaviour {
    public Animation ani;
    public AudioSource audi;
    public AudioClip SE;
    public LastCristal script1;
    public LastCristal script2;
    bool stop;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Destroyed Unity objects compare equal to null, so this fires once both crystals are
        // gone. stop keeps it to one play.
        if (script1 == null && script2 == null && stop == false)
        {
            audi.PlayOneShot(SE);
            ani.Play();
            stop = true;
        }
    }
}
