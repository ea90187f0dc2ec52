/*
 * Keeps an integer duration that only its constructor sets.
 */
using UnityEngine;

namespace Sollelin
{
    public class CoolTime
    {
        int duration;

        public CoolTime( int pDuration )
        {
            duration = pDuration;
        }

        public void Start( )
        {
        }
    }
}
