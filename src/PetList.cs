/*
 * Integer identifiers for six pet kinds, numbered 0 to 5.
 */
using UnityEngine;

public class PetList
{
    public static int DOG = 0;
    public static int CAT = 1;
    public static int HAMSTER = 2;
    public static int TURTLE = 3;
    public static int PARROT = 4;
    public static int GORILLA = 5;
}
