/*
 * Its public method opens a fixed store page through Application.OpenURL.
 */
using UnityEngine;

public class manager : MonoBehaviour
{
void Start()
{

}

void Update()
{
 
}

public void rajnikant(){
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.platformer");

}
}
