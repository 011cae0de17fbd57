/*
 * Makes particles twinkle by fading each particle's start-color alpha down and back up, keeping
 * its phase in the hundredths digit of its start size. Start gives each listed particle system a
 * reusable buffer of maxParticlesNum entries in particleChildDic and caps the system at that
 * count. Each Update reads a system's live particles into its buffer, adjusts them, and writes
 * back only the live count. A particle whose size digit is neither 5 nor 4 joins the cycle at
 * random, so rangeMin, rangeMax and centerVlue set the fade speed and how soon particles start.
 */
using UnityEngine;
using System.Collections.Generic;

public class ControlParShow : MonoBehaviour {
    /// <summary>
    /// 粒子特效
    /// </summary>
    public ParticleSystem[] mParticleSystemArray;
    /// <summary>
    /// 粒子特效的子对象的字典
    /// </summary>
    public Dictionary<ParticleSystem, ParticleSystem.Particle[]> particleChildDic;

    private int maxParticlesNum = 500;
    public float rangeMin = 0.005f;
    public float rangeMax = 0.01f;
    [Header("【取0-500】")]
    public int centerVlue = 450;

    void Start() {
        particleChildDic = new Dictionary<ParticleSystem, ParticleSystem.Particle[]>();
        for (int i = 0; i < mParticleSystemArray.Length; i++)
        {
            var psMain = mParticleSystemArray[i].main;
            // The check stops a system listed twice from throwing on Add; its existing buffer is
            // reused instead.
            if (!particleChildDic.ContainsKey(mParticleSystemArray[i]))
            {
                particleChildDic.Add(mParticleSystemArray[i], new ParticleSystem.Particle[maxParticlesNum]);
            }
            psMain.maxParticles = maxParticlesNum;
            mParticleSystemArray[i].GetParticles(particleChildDic[mParticleSystemArray[i]]);
            mParticleSystemArray[i].SetParticles(particleChildDic[mParticleSystemArray[i]], maxParticlesNum);
        }
    }

    // Update is called once per frame
    void Update()
    {
        foreach (var item in particleChildDic)
        {
            var particleSmoke = item.Key;
            var particleInfoArray = item.Value;

            int liveCount = particleSmoke.GetParticles(particleInfoArray);
            for (int i = 0; i < liveCount; i++)
            {
                // Random.Range with ints excludes 500, so with centerVlue 450, 451 of the 500
                // possible draws pass.
                bool isFlash = Random.Range(0, 500) <= centerVlue ? true : false;
                // 粒子颜色都为透明就跳出循环，之后的粒子也都不显示
                if ((Color)particleInfoArray[i].startColor == new Color(0, 0, 0, 0))
                {
                    break;
                }
                Color particleColor = particleInfoArray[i].startColor;
                float size = particleInfoArray[i].startSize;
                // Adding 0.005 before truncating absorbs float error: size 0.35 gives 35 and digit
                // 5, while size 0.3 gives 30 and digit 0.
                int sizeLast = ((int)((size + 0.005f) * 100) % 10);
                if (sizeLast == 5)
                {
                    if (particleColor.a < 0.155)
                    {
                        // Fading out ends here: size 0.35 becomes (3*10+4)/100 = 0.34, so the next
                        // frame takes the fade-in branch.
                        particleInfoArray[i].startSize = (((int)(size * 10)) * 10 + 4) / 100f;
                    }
                    else
                    {
                        particleColor.a -= Random.Range(rangeMin, rangeMax);
                        particleInfoArray[i].startColor = particleColor;

                    }
                }
                else if (sizeLast == 4)
                {
                    if (particleColor.a > 0.955f)
                    {
                        particleInfoArray[i].startSize = (((int)(size * 10)) * 10 + 5) / 100f;
                    }
                    else
                    {
                        particleColor.a += Random.Range(rangeMin, rangeMax);
                        particleInfoArray[i].startColor = particleColor;
                    }
                }
                else
                {
                    if (isFlash)
                    {

                        // Alpha is snapped to its hundredths plus 0.005, so 0.873 becomes 0.875,
                        // and size 0.3 becomes 0.35 so the particle starts fading out.
                        int temp = (int)(particleColor.a * 1000);
                        temp = temp / 10 * 10 + 5;
                        particleColor.a = temp / 1000f;
                        particleInfoArray[i].startSize = (((int)(size * 10)) * 10 + 5) / 100f;
                    }
                }
            }
            particleSmoke.SetParticles(particleInfoArray, liveCount);
        }
    }
}
