namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// The number in the method name, the cache slot and the first argument to DecodeAndCache
        /// are the same value in every accessor here. If they differed, the null check would read
        /// one slot while the decode was asked to fill another. The check would then never find the
        /// result, and each call would decode again.
        /// </summary>
        public static string CachedString2441()
        {
            // A slot that is non-null is returned as it is, and only a null slot leads to
            // DecodeAndCache. A cached null therefore looks the same as an entry not yet decoded,
            // so it would be decoded again on every call. Nothing here takes a lock. Two threads
            // that both find slot 2441 null will both call DecodeAndCache, and whichever result
            // ends up in the slot is what later calls get.
            return StringCache[2441] ?? DecodeAndCache(2441, 54514, 7);
        }

        public static string CachedString2442()
        {
            // Entries are laid out back to back. Each offset is the previous offset plus the
            // previous length, here 54514 + 7 = 54521. Every accessor in this file keeps that
            // rule. Changing one length means shifting every later offset by the same amount, or
            // neighbouring entries would overlap or leave a gap.
            return StringCache[2442] ?? DecodeAndCache(2442, 54521, 13);
        }

        public static string CachedString2443()
        {
            return StringCache[2443] ?? DecodeAndCache(2443, 54534, 7);
        }

        public static string CachedString2444()
        {
            return StringCache[2444] ?? DecodeAndCache(2444, 54541, 13);
        }

        public static string CachedString2445()
        {
            return StringCache[2445] ?? DecodeAndCache(2445, 54554, 7);
        }

        public static string CachedString2446()
        {
            // 54561 + 15 = 54576, the offset passed for entry 2447.
            return StringCache[2446] ?? DecodeAndCache(2446, 54561, 15);
        }

        public static string CachedString2447()
        {
            return StringCache[2447] ?? DecodeAndCache(2447, 54576, 7);
        }

        public static string CachedString2448()
        {
            return StringCache[2448] ?? DecodeAndCache(2448, 54583, 7);
        }

        public static string CachedString2449()
        {
            return StringCache[2449] ?? DecodeAndCache(2449, 54590, 7);
        }

        public static string CachedString2450()
        {
            // 54597 + 10 = 54607, the offset passed for entry 2451.
            return StringCache[2450] ?? DecodeAndCache(2450, 54597, 10);
        }

        public static string CachedString2451()
        {
            return StringCache[2451] ?? DecodeAndCache(2451, 54607, 7);
        }

        public static string CachedString2452()
        {
            return StringCache[2452] ?? DecodeAndCache(2452, 54614, 7);
        }

        public static string CachedString2453()
        {
            return StringCache[2453] ?? DecodeAndCache(2453, 54621, 7);
        }

        public static string CachedString2454()
        {
            // 54628 + 18 = 54646, the offset passed for entry 2455.
            return StringCache[2454] ?? DecodeAndCache(2454, 54628, 18);
        }

        public static string CachedString2455()
        {
            return StringCache[2455] ?? DecodeAndCache(2455, 54646, 7);
        }

        public static string CachedString2456()
        {
            // 54653 + 8 = 54661, the offset passed for entry 2457.
            return StringCache[2456] ?? DecodeAndCache(2456, 54653, 8);
        }

        public static string CachedString2457()
        {
            return StringCache[2457] ?? DecodeAndCache(2457, 54661, 7);
        }

        public static string CachedString2458()
        {
            // 54668 + 24 = 54692, the offset passed for entry 2459.
            return StringCache[2458] ?? DecodeAndCache(2458, 54668, 24);
        }

        public static string CachedString2459()
        {
            return StringCache[2459] ?? DecodeAndCache(2459, 54692, 7);
        }

        public static string CachedString2460()
        {
            return StringCache[2460] ?? DecodeAndCache(2460, 54699, 13);
        }

        public static string CachedString2461()
        {
            return StringCache[2461] ?? DecodeAndCache(2461, 54712, 7);
        }

        public static string CachedString2462()
        {
            return StringCache[2462] ?? DecodeAndCache(2462, 54719, 18);
        }

        public static string CachedString2463()
        {
            return StringCache[2463] ?? DecodeAndCache(2463, 54737, 7);
        }

        public static string CachedString2464()
        {
            return StringCache[2464] ?? DecodeAndCache(2464, 54744, 15);
        }

        public static string CachedString2465()
        {
            return StringCache[2465] ?? DecodeAndCache(2465, 54759, 7);
        }

        public static string CachedString2466()
        {
            return StringCache[2466] ?? DecodeAndCache(2466, 54766, 8);
        }

        public static string CachedString2467()
        {
            return StringCache[2467] ?? DecodeAndCache(2467, 54774, 7);
        }

        public static string CachedString2468()
        {
            // 54781 + 24 = 54805, which entry 2469 uses as its offset.
            return StringCache[2468] ?? DecodeAndCache(2468, 54781, 24);
        }

        public static string CachedString2469()
        {
            return StringCache[2469] ?? DecodeAndCache(2469, 54805, 7);
        }

        public static string CachedString2470()
        {
            return StringCache[2470] ?? DecodeAndCache(2470, 54812, 13);
        }

        public static string CachedString2471()
        {
            return StringCache[2471] ?? DecodeAndCache(2471, 54825, 7);
        }

        public static string CachedString2472()
        {
            return StringCache[2472] ?? DecodeAndCache(2472, 54832, 13);
        }

        public static string CachedString2473()
        {
            return StringCache[2473] ?? DecodeAndCache(2473, 54845, 7);
        }

        public static string CachedString2474()
        {
            return StringCache[2474] ?? DecodeAndCache(2474, 54852, 24);
        }

        public static string CachedString2475()
        {
            return StringCache[2475] ?? DecodeAndCache(2475, 54876, 7);
        }

        public static string CachedString2476()
        {
            return StringCache[2476] ?? DecodeAndCache(2476, 54883, 13);
        }

        public static string CachedString2477()
        {
            return StringCache[2477] ?? DecodeAndCache(2477, 54896, 7);
        }

        public static string CachedString2478()
        {
            return StringCache[2478] ?? DecodeAndCache(2478, 54903, 13);
        }

        public static string CachedString2479()
        {
            return StringCache[2479] ?? DecodeAndCache(2479, 54916, 7);
        }

        public static string CachedString2480()
        {
            // 54923 + 10 = 54933 is where entry 2481 begins.
            return StringCache[2480] ?? DecodeAndCache(2480, 54923, 10);
        }

        public static string CachedString2481()
        {
            return StringCache[2481] ?? DecodeAndCache(2481, 54933, 7);
        }

        public static string CachedString2482()
        {
            return StringCache[2482] ?? DecodeAndCache(2482, 54940, 7);
        }

        public static string CachedString2483()
        {
            return StringCache[2483] ?? DecodeAndCache(2483, 54947, 7);
        }

        public static string CachedString2484()
        {
            return StringCache[2484] ?? DecodeAndCache(2484, 54954, 13);
        }

        public static string CachedString2485()
        {
            return StringCache[2485] ?? DecodeAndCache(2485, 54967, 7);
        }

        public static string CachedString2486()
        {
            return StringCache[2486] ?? DecodeAndCache(2486, 54974, 7);
        }

        public static string CachedString2487()
        {
            return StringCache[2487] ?? DecodeAndCache(2487, 54981, 7);
        }

        public static string CachedString2488()
        {
            return StringCache[2488] ?? DecodeAndCache(2488, 54988, 7);
        }

        public static string CachedString2489()
        {
            return StringCache[2489] ?? DecodeAndCache(2489, 54995, 7);
        }

        public static string CachedString2490()
        {
            return StringCache[2490] ?? DecodeAndCache(2490, 55002, 15);
        }

        public static string CachedString2491()
        {
            return StringCache[2491] ?? DecodeAndCache(2491, 55017, 7);
        }

        public static string CachedString2492()
        {
            return StringCache[2492] ?? DecodeAndCache(2492, 55024, 15);
        }

        public static string CachedString2493()
        {
            return StringCache[2493] ?? DecodeAndCache(2493, 55039, 7);
        }

        public static string CachedString2494()
        {
            return StringCache[2494] ?? DecodeAndCache(2494, 55046, 18);
        }

        public static string CachedString2495()
        {
            return StringCache[2495] ?? DecodeAndCache(2495, 55064, 7);
        }

        public static string CachedString2496()
        {
            return StringCache[2496] ?? DecodeAndCache(2496, 55071, 18);
        }

        public static string CachedString2497()
        {
            return StringCache[2497] ?? DecodeAndCache(2497, 55089, 7);
        }

        public static string CachedString2498()
        {
            return StringCache[2498] ?? DecodeAndCache(2498, 55096, 18);
        }

        public static string CachedString2499()
        {
            return StringCache[2499] ?? DecodeAndCache(2499, 55114, 7);
        }

        public static string CachedString2500()
        {
            // 55121 + 18 = 55139, the offset of entry 2501.
            return StringCache[2500] ?? DecodeAndCache(2500, 55121, 18);
        }

        public static string CachedString2501()
        {
            return StringCache[2501] ?? DecodeAndCache(2501, 55139, 7);
        }

        public static string CachedString2502()
        {
            return StringCache[2502] ?? DecodeAndCache(2502, 55146, 7);
        }

        public static string CachedString2503()
        {
            return StringCache[2503] ?? DecodeAndCache(2503, 55153, 7);
        }

        public static string CachedString2504()
        {
            // The length of 27 is one of the longest here: 55160 + 27 = 55187, where entry 2505
            // starts.
            return StringCache[2504] ?? DecodeAndCache(2504, 55160, 27);
        }

        public static string CachedString2505()
        {
            return StringCache[2505] ?? DecodeAndCache(2505, 55187, 7);
        }

        public static string CachedString2506()
        {
            // 55194 + 19 = 55213 is the start of entry 2507, so entry 2506 covers positions 55194
            // to 55212.
            return StringCache[2506] ?? DecodeAndCache(2506, 55194, 19);
        }

        public static string CachedString2507()
        {
            return StringCache[2507] ?? DecodeAndCache(2507, 55213, 7);
        }

        public static string CachedString2508()
        {
            return StringCache[2508] ?? DecodeAndCache(2508, 55220, 7);
        }

        public static string CachedString2509()
        {
            return StringCache[2509] ?? DecodeAndCache(2509, 55227, 7);
        }

        public static string CachedString2510()
        {
            return StringCache[2510] ?? DecodeAndCache(2510, 55234, 13);
        }

        public static string CachedString2511()
        {
            return StringCache[2511] ?? DecodeAndCache(2511, 55247, 7);
        }

        public static string CachedString2512()
        {
            return StringCache[2512] ?? DecodeAndCache(2512, 55254, 13);
        }

        public static string CachedString2513()
        {
            return StringCache[2513] ?? DecodeAndCache(2513, 55267, 7);
        }

        public static string CachedString2514()
        {
            // 55274 + 19 = 55293, the offset of entry 2515.
            return StringCache[2514] ?? DecodeAndCache(2514, 55274, 19);
        }

        public static string CachedString2515()
        {
            return StringCache[2515] ?? DecodeAndCache(2515, 55293, 7);
        }

        public static string CachedString2516()
        {
            return StringCache[2516] ?? DecodeAndCache(2516, 55300, 13);
        }

        public static string CachedString2517()
        {
            return StringCache[2517] ?? DecodeAndCache(2517, 55313, 7);
        }

        public static string CachedString2518()
        {
            return StringCache[2518] ?? DecodeAndCache(2518, 55320, 10);
        }

        public static string CachedString2519()
        {
            return StringCache[2519] ?? DecodeAndCache(2519, 55330, 7);
        }

        public static string CachedString2520()
        {
            return StringCache[2520] ?? DecodeAndCache(2520, 55337, 10);
        }

        public static string CachedString2521()
        {
            return StringCache[2521] ?? DecodeAndCache(2521, 55347, 7);
        }

        public static string CachedString2522()
        {
            // 55354 + 27 = 55381, the offset of entry 2523.
            return StringCache[2522] ?? DecodeAndCache(2522, 55354, 27);
        }

        public static string CachedString2523()
        {
            return StringCache[2523] ?? DecodeAndCache(2523, 55381, 7);
        }

        public static string CachedString2524()
        {
            // 55388 + 19 = 55407, the offset of entry 2525.
            return StringCache[2524] ?? DecodeAndCache(2524, 55388, 19);
        }

        public static string CachedString2525()
        {
            return StringCache[2525] ?? DecodeAndCache(2525, 55407, 7);
        }

        public static string CachedString2526()
        {
            return StringCache[2526] ?? DecodeAndCache(2526, 55414, 13);
        }

        public static string CachedString2527()
        {
            return StringCache[2527] ?? DecodeAndCache(2527, 55427, 7);
        }

        public static string CachedString2528()
        {
            return StringCache[2528] ?? DecodeAndCache(2528, 55434, 15);
        }

        public static string CachedString2529()
        {
            return StringCache[2529] ?? DecodeAndCache(2529, 55449, 7);
        }

        public static string CachedString2530()
        {
            // 55456 + 18 = 55474, the offset of entry 2531.
            return StringCache[2530] ?? DecodeAndCache(2530, 55456, 18);
        }

        public static string CachedString2531()
        {
            return StringCache[2531] ?? DecodeAndCache(2531, 55474, 7);
        }

        public static string CachedString2532()
        {
            return StringCache[2532] ?? DecodeAndCache(2532, 55481, 7);
        }

        public static string CachedString2533()
        {
            return StringCache[2533] ?? DecodeAndCache(2533, 55488, 7);
        }

        public static string CachedString2534()
        {
            return StringCache[2534] ?? DecodeAndCache(2534, 55495, 8);
        }

        public static string CachedString2535()
        {
            return StringCache[2535] ?? DecodeAndCache(2535, 55503, 7);
        }

        public static string CachedString2536()
        {
            return StringCache[2536] ?? DecodeAndCache(2536, 55510, 7);
        }

        public static string CachedString2537()
        {
            return StringCache[2537] ?? DecodeAndCache(2537, 55517, 7);
        }

        public static string CachedString2538()
        {
            return StringCache[2538] ?? DecodeAndCache(2538, 55524, 10);
        }

        public static string CachedString2539()
        {
            return StringCache[2539] ?? DecodeAndCache(2539, 55534, 7);
        }

        public static string CachedString2540()
        {
            return StringCache[2540] ?? DecodeAndCache(2540, 55541, 8);
        }

        public static string CachedString2541()
        {
            return StringCache[2541] ?? DecodeAndCache(2541, 55549, 7);
        }

        public static string CachedString2542()
        {
            return StringCache[2542] ?? DecodeAndCache(2542, 55556, 13);
        }

        public static string CachedString2543()
        {
            return StringCache[2543] ?? DecodeAndCache(2543, 55569, 7);
        }

        public static string CachedString2544()
        {
            return StringCache[2544] ?? DecodeAndCache(2544, 55576, 8);
        }

        public static string CachedString2545()
        {
            return StringCache[2545] ?? DecodeAndCache(2545, 55584, 7);
        }

        public static string CachedString2546()
        {
            return StringCache[2546] ?? DecodeAndCache(2546, 55591, 7);
        }

        public static string CachedString2547()
        {
            return StringCache[2547] ?? DecodeAndCache(2547, 55598, 7);
        }

        public static string CachedString2548()
        {
            // This is the longest length in this file: 55605 + 28 = 55633, the offset of entry
            // 2549.
            return StringCache[2548] ?? DecodeAndCache(2548, 55605, 28);
        }

        public static string CachedString2549()
        {
            return StringCache[2549] ?? DecodeAndCache(2549, 55633, 7);
        }

        public static string CachedString2550()
        {
            // 55640 + 15 = 55655, the offset of entry 2551.
            return StringCache[2550] ?? DecodeAndCache(2550, 55640, 15);
        }

        public static string CachedString2551()
        {
            return StringCache[2551] ?? DecodeAndCache(2551, 55655, 7);
        }

        public static string CachedString2552()
        {
            return StringCache[2552] ?? DecodeAndCache(2552, 55662, 13);
        }

        public static string CachedString2553()
        {
            return StringCache[2553] ?? DecodeAndCache(2553, 55675, 7);
        }

        public static string CachedString2554()
        {
            return StringCache[2554] ?? DecodeAndCache(2554, 55682, 7);
        }

        public static string CachedString2555()
        {
            return StringCache[2555] ?? DecodeAndCache(2555, 55689, 7);
        }

        public static string CachedString2556()
        {
            return StringCache[2556] ?? DecodeAndCache(2556, 55696, 7);
        }

        public static string CachedString2557()
        {
            return StringCache[2557] ?? DecodeAndCache(2557, 55703, 7);
        }

        public static string CachedString2558()
        {
            return StringCache[2558] ?? DecodeAndCache(2558, 55710, 7);
        }

        public static string CachedString2559()
        {
            return StringCache[2559] ?? DecodeAndCache(2559, 55717, 7);
        }

        public static string CachedString2560()
        {
            return StringCache[2560] ?? DecodeAndCache(2560, 55724, 15);
        }

        public static string CachedString2561()
        {
            return StringCache[2561] ?? DecodeAndCache(2561, 55739, 7);
        }

        public static string CachedString2562()
        {
            return StringCache[2562] ?? DecodeAndCache(2562, 55746, 10);
        }

        public static string CachedString2563()
        {
            return StringCache[2563] ?? DecodeAndCache(2563, 55756, 7);
        }

        public static string CachedString2564()
        {
            return StringCache[2564] ?? DecodeAndCache(2564, 55763, 13);
        }

        public static string CachedString2565()
        {
            return StringCache[2565] ?? DecodeAndCache(2565, 55776, 7);
        }

        public static string CachedString2566()
        {
            return StringCache[2566] ?? DecodeAndCache(2566, 55783, 10);
        }

        public static string CachedString2567()
        {
            return StringCache[2567] ?? DecodeAndCache(2567, 55793, 7);
        }

        public static string CachedString2568()
        {
            return StringCache[2568] ?? DecodeAndCache(2568, 55800, 8);
        }

        public static string CachedString2569()
        {
            return StringCache[2569] ?? DecodeAndCache(2569, 55808, 7);
        }

        public static string CachedString2570()
        {
            return StringCache[2570] ?? DecodeAndCache(2570, 55815, 7);
        }

        public static string CachedString2571()
        {
            return StringCache[2571] ?? DecodeAndCache(2571, 55822, 7);
        }

        public static string CachedString2572()
        {
            return StringCache[2572] ?? DecodeAndCache(2572, 55829, 18);
        }

        public static string CachedString2573()
        {
            return StringCache[2573] ?? DecodeAndCache(2573, 55847, 7);
        }

        public static string CachedString2574()
        {
            return StringCache[2574] ?? DecodeAndCache(2574, 55854, 7);
        }

        public static string CachedString2575()
        {
            return StringCache[2575] ?? DecodeAndCache(2575, 55861, 7);
        }

        public static string CachedString2576()
        {
            // This is the shortest length in this file: 55868 + 4 = 55872, which is where entry
            // 2577 starts.
            return StringCache[2576] ?? DecodeAndCache(2576, 55868, 4);
        }

        public static string CachedString2577()
        {
            return StringCache[2577] ?? DecodeAndCache(2577, 55872, 7);
        }

        public static string CachedString2578()
        {
            return StringCache[2578] ?? DecodeAndCache(2578, 55879, 8);
        }

        public static string CachedString2579()
        {
            return StringCache[2579] ?? DecodeAndCache(2579, 55887, 7);
        }

        public static string CachedString2580()
        {
            return StringCache[2580] ?? DecodeAndCache(2580, 55894, 15);
        }

        public static string CachedString2581()
        {
            return StringCache[2581] ?? DecodeAndCache(2581, 55909, 7);
        }

        public static string CachedString2582()
        {
            // 55916 + 21 = 55937, the offset of entry 2583.
            return StringCache[2582] ?? DecodeAndCache(2582, 55916, 21);
        }

        public static string CachedString2583()
        {
            return StringCache[2583] ?? DecodeAndCache(2583, 55937, 7);
        }

        public static string CachedString2584()
        {
            return StringCache[2584] ?? DecodeAndCache(2584, 55944, 7);
        }

        public static string CachedString2585()
        {
            return StringCache[2585] ?? DecodeAndCache(2585, 55951, 7);
        }

        public static string CachedString2586()
        {
            return StringCache[2586] ?? DecodeAndCache(2586, 55958, 7);
        }

        public static string CachedString2587()
        {
            return StringCache[2587] ?? DecodeAndCache(2587, 55965, 7);
        }

        public static string CachedString2588()
        {
            // 55972 + 24 = 55996, the offset of entry 2589.
            return StringCache[2588] ?? DecodeAndCache(2588, 55972, 24);
        }

        public static string CachedString2589()
        {
            return StringCache[2589] ?? DecodeAndCache(2589, 55996, 7);
        }

        public static string CachedString2590()
        {
            return StringCache[2590] ?? DecodeAndCache(2590, 56003, 18);
        }

        public static string CachedString2591()
        {
            return StringCache[2591] ?? DecodeAndCache(2591, 56021, 7);
        }

        public static string CachedString2592()
        {
            return StringCache[2592] ?? DecodeAndCache(2592, 56028, 10);
        }

        public static string CachedString2593()
        {
            return StringCache[2593] ?? DecodeAndCache(2593, 56038, 7);
        }

        public static string CachedString2594()
        {
            return StringCache[2594] ?? DecodeAndCache(2594, 56045, 18);
        }

        public static string CachedString2595()
        {
            return StringCache[2595] ?? DecodeAndCache(2595, 56063, 7);
        }

        public static string CachedString2596()
        {
            return StringCache[2596] ?? DecodeAndCache(2596, 56070, 13);
        }

        public static string CachedString2597()
        {
            return StringCache[2597] ?? DecodeAndCache(2597, 56083, 7);
        }

        public static string CachedString2598()
        {
            return StringCache[2598] ?? DecodeAndCache(2598, 56090, 13);
        }

        public static string CachedString2599()
        {
            return StringCache[2599] ?? DecodeAndCache(2599, 56103, 7);
        }

        public static string CachedString2600()
        {
            // 56110 + 13 = 56123, the offset of entry 2601.
            return StringCache[2600] ?? DecodeAndCache(2600, 56110, 13);
        }

        public static string CachedString2601()
        {
            return StringCache[2601] ?? DecodeAndCache(2601, 56123, 7);
        }

        public static string CachedString2602()
        {
            return StringCache[2602] ?? DecodeAndCache(2602, 56130, 7);
        }

        public static string CachedString2603()
        {
            return StringCache[2603] ?? DecodeAndCache(2603, 56137, 7);
        }

        public static string CachedString2604()
        {
            return StringCache[2604] ?? DecodeAndCache(2604, 56144, 10);
        }

        public static string CachedString2605()
        {
            return StringCache[2605] ?? DecodeAndCache(2605, 56154, 7);
        }

        public static string CachedString2606()
        {
            return StringCache[2606] ?? DecodeAndCache(2606, 56161, 18);
        }

        public static string CachedString2607()
        {
            return StringCache[2607] ?? DecodeAndCache(2607, 56179, 7);
        }

        public static string CachedString2608()
        {
            return StringCache[2608] ?? DecodeAndCache(2608, 56186, 18);
        }

        public static string CachedString2609()
        {
            return StringCache[2609] ?? DecodeAndCache(2609, 56204, 7);
        }

        public static string CachedString2610()
        {
            return StringCache[2610] ?? DecodeAndCache(2610, 56211, 15);
        }

        public static string CachedString2611()
        {
            return StringCache[2611] ?? DecodeAndCache(2611, 56226, 7);
        }

        public static string CachedString2612()
        {
            return StringCache[2612] ?? DecodeAndCache(2612, 56233, 7);
        }

        public static string CachedString2613()
        {
            return StringCache[2613] ?? DecodeAndCache(2613, 56240, 7);
        }

        public static string CachedString2614()
        {
            return StringCache[2614] ?? DecodeAndCache(2614, 56247, 13);
        }

        public static string CachedString2615()
        {
            return StringCache[2615] ?? DecodeAndCache(2615, 56260, 7);
        }

        public static string CachedString2616()
        {
            return StringCache[2616] ?? DecodeAndCache(2616, 56267, 10);
        }

        public static string CachedString2617()
        {
            return StringCache[2617] ?? DecodeAndCache(2617, 56277, 7);
        }

        public static string CachedString2618()
        {
            return StringCache[2618] ?? DecodeAndCache(2618, 56284, 18);
        }

        public static string CachedString2619()
        {
            return StringCache[2619] ?? DecodeAndCache(2619, 56302, 7);
        }

        public static string CachedString2620()
        {
            return StringCache[2620] ?? DecodeAndCache(2620, 56309, 10);
        }

        public static string CachedString2621()
        {
            return StringCache[2621] ?? DecodeAndCache(2621, 56319, 7);
        }

        public static string CachedString2622()
        {
            return StringCache[2622] ?? DecodeAndCache(2622, 56326, 7);
        }

        public static string CachedString2623()
        {
            return StringCache[2623] ?? DecodeAndCache(2623, 56333, 7);
        }

        public static string CachedString2624()
        {
            return StringCache[2624] ?? DecodeAndCache(2624, 56340, 13);
        }

        public static string CachedString2625()
        {
            return StringCache[2625] ?? DecodeAndCache(2625, 56353, 7);
        }

        public static string CachedString2626()
        {
            return StringCache[2626] ?? DecodeAndCache(2626, 56360, 10);
        }

        public static string CachedString2627()
        {
            return StringCache[2627] ?? DecodeAndCache(2627, 56370, 7);
        }

        public static string CachedString2628()
        {
            return StringCache[2628] ?? DecodeAndCache(2628, 56377, 8);
        }

        public static string CachedString2629()
        {
            return StringCache[2629] ?? DecodeAndCache(2629, 56385, 7);
        }

        public static string CachedString2630()
        {
            return StringCache[2630] ?? DecodeAndCache(2630, 56392, 7);
        }

        public static string CachedString2631()
        {
            // Entry 2631 has length 13 where its odd-numbered neighbours before it mostly have 7.
            // The chain still holds: 56399 + 13 = 56412, the offset of entry 2632. Lengths are set
            // per entry and follow no fixed alternation.
            return StringCache[2631] ?? DecodeAndCache(2631, 56399, 13);
        }

        public static string CachedString2632()
        {
            return StringCache[2632] ?? DecodeAndCache(2632, 56412, 7);
        }

        public static string CachedString2633()
        {
            return StringCache[2633] ?? DecodeAndCache(2633, 56419, 15);
        }

        public static string CachedString2634()
        {
            return StringCache[2634] ?? DecodeAndCache(2634, 56434, 7);
        }

        public static string CachedString2635()
        {
            return StringCache[2635] ?? DecodeAndCache(2635, 56441, 7);
        }

        public static string CachedString2636()
        {
            return StringCache[2636] ?? DecodeAndCache(2636, 56448, 7);
        }

        public static string CachedString2637()
        {
            return StringCache[2637] ?? DecodeAndCache(2637, 56455, 7);
        }

        public static string CachedString2638()
        {
            return StringCache[2638] ?? DecodeAndCache(2638, 56462, 7);
        }

        public static string CachedString2639()
        {
            return StringCache[2639] ?? DecodeAndCache(2639, 56469, 15);
        }

        public static string CachedString2640()
        {
            return StringCache[2640] ?? DecodeAndCache(2640, 56484, 7);
        }

        public static string CachedString2641()
        {
            return StringCache[2641] ?? DecodeAndCache(2641, 56491, 10);
        }

        public static string CachedString2642()
        {
            return StringCache[2642] ?? DecodeAndCache(2642, 56501, 7);
        }

        public static string CachedString2643()
        {
            return StringCache[2643] ?? DecodeAndCache(2643, 56508, 8);
        }

        public static string CachedString2644()
        {
            return StringCache[2644] ?? DecodeAndCache(2644, 56516, 7);
        }

        public static string CachedString2645()
        {
            return StringCache[2645] ?? DecodeAndCache(2645, 56523, 10);
        }

        public static string CachedString2646()
        {
            return StringCache[2646] ?? DecodeAndCache(2646, 56533, 7);
        }

        public static string CachedString2647()
        {
            return StringCache[2647] ?? DecodeAndCache(2647, 56540, 15);
        }

        public static string CachedString2648()
        {
            return StringCache[2648] ?? DecodeAndCache(2648, 56555, 7);
        }

        public static string CachedString2649()
        {
            // 56562 + 27 = 56589, the offset of entry 2650.
            return StringCache[2649] ?? DecodeAndCache(2649, 56562, 27);
        }

        public static string CachedString2650()
        {
            return StringCache[2650] ?? DecodeAndCache(2650, 56589, 7);
        }

        public static string CachedString2651()
        {
            return StringCache[2651] ?? DecodeAndCache(2651, 56596, 8);
        }

        public static string CachedString2652()
        {
            return StringCache[2652] ?? DecodeAndCache(2652, 56604, 7);
        }

        public static string CachedString2653()
        {
            // 56611 + 19 = 56630, the offset of entry 2654.
            return StringCache[2653] ?? DecodeAndCache(2653, 56611, 19);
        }

        public static string CachedString2654()
        {
            return StringCache[2654] ?? DecodeAndCache(2654, 56630, 7);
        }

        public static string CachedString2655()
        {
            return StringCache[2655] ?? DecodeAndCache(2655, 56637, 18);
        }

        public static string CachedString2656()
        {
            return StringCache[2656] ?? DecodeAndCache(2656, 56655, 7);
        }

        public static string CachedString2657()
        {
            // 56662 + 21 = 56683, the offset of entry 2658.
            return StringCache[2657] ?? DecodeAndCache(2657, 56662, 21);
        }

        public static string CachedString2658()
        {
            return StringCache[2658] ?? DecodeAndCache(2658, 56683, 7);
        }

        public static string CachedString2659()
        {
            return StringCache[2659] ?? DecodeAndCache(2659, 56690, 15);
        }

        public static string CachedString2660()
        {
            return StringCache[2660] ?? DecodeAndCache(2660, 56705, 7);
        }

        public static string CachedString2661()
        {
            return StringCache[2661] ?? DecodeAndCache(2661, 56712, 18);
        }

        public static string CachedString2662()
        {
            return StringCache[2662] ?? DecodeAndCache(2662, 56730, 7);
        }

        public static string CachedString2663()
        {
            return StringCache[2663] ?? DecodeAndCache(2663, 56737, 15);
        }

        public static string CachedString2664()
        {
            return StringCache[2664] ?? DecodeAndCache(2664, 56752, 7);
        }

        public static string CachedString2665()
        {
            return StringCache[2665] ?? DecodeAndCache(2665, 56759, 21);
        }

        public static string CachedString2666()
        {
            return StringCache[2666] ?? DecodeAndCache(2666, 56780, 7);
        }

        public static string CachedString2667()
        {
            return StringCache[2667] ?? DecodeAndCache(2667, 56787, 13);
        }

        public static string CachedString2668()
        {
            return StringCache[2668] ?? DecodeAndCache(2668, 56800, 7);
        }

        public static string CachedString2669()
        {
            return StringCache[2669] ?? DecodeAndCache(2669, 56807, 18);
        }

        public static string CachedString2670()
        {
            return StringCache[2670] ?? DecodeAndCache(2670, 56825, 7);
        }

        public static string CachedString2671()
        {
            return StringCache[2671] ?? DecodeAndCache(2671, 56832, 18);
        }

        public static string CachedString2672()
        {
            return StringCache[2672] ?? DecodeAndCache(2672, 56850, 7);
        }

        public static string CachedString2673()
        {
            return StringCache[2673] ?? DecodeAndCache(2673, 56857, 13);
        }

        public static string CachedString2674()
        {
            return StringCache[2674] ?? DecodeAndCache(2674, 56870, 7);
        }

        public static string CachedString2675()
        {
            return StringCache[2675] ?? DecodeAndCache(2675, 56877, 7);
        }

        public static string CachedString2676()
        {
            return StringCache[2676] ?? DecodeAndCache(2676, 56884, 7);
        }

        public static string CachedString2677()
        {
            return StringCache[2677] ?? DecodeAndCache(2677, 56891, 18);
        }

        public static string CachedString2678()
        {
            return StringCache[2678] ?? DecodeAndCache(2678, 56909, 7);
        }

        public static string CachedString2679()
        {
            return StringCache[2679] ?? DecodeAndCache(2679, 56916, 13);
        }

        public static string CachedString2680()
        {
            return StringCache[2680] ?? DecodeAndCache(2680, 56929, 7);
        }

        public static string CachedString2681()
        {
            return StringCache[2681] ?? DecodeAndCache(2681, 56936, 13);
        }

        public static string CachedString2682()
        {
            return StringCache[2682] ?? DecodeAndCache(2682, 56949, 7);
        }

        public static string CachedString2683()
        {
            return StringCache[2683] ?? DecodeAndCache(2683, 56956, 18);
        }

        public static string CachedString2684()
        {
            return StringCache[2684] ?? DecodeAndCache(2684, 56974, 7);
        }

        public static string CachedString2685()
        {
            // 56981 + 24 = 57005, the offset of entry 2686.
            return StringCache[2685] ?? DecodeAndCache(2685, 56981, 24);
        }

        public static string CachedString2686()
        {
            return StringCache[2686] ?? DecodeAndCache(2686, 57005, 7);
        }

        public static string CachedString2687()
        {
            return StringCache[2687] ?? DecodeAndCache(2687, 57012, 13);
        }

        public static string CachedString2688()
        {
            return StringCache[2688] ?? DecodeAndCache(2688, 57025, 7);
        }

        public static string CachedString2689()
        {
            return StringCache[2689] ?? DecodeAndCache(2689, 57032, 21);
        }

        public static string CachedString2690()
        {
            return StringCache[2690] ?? DecodeAndCache(2690, 57053, 7);
        }

        public static string CachedString2691()
        {
            return StringCache[2691] ?? DecodeAndCache(2691, 57060, 13);
        }

        public static string CachedString2692()
        {
            return StringCache[2692] ?? DecodeAndCache(2692, 57073, 7);
        }

        public static string CachedString2693()
        {
            return StringCache[2693] ?? DecodeAndCache(2693, 57080, 7);
        }

        public static string CachedString2694()
        {
            return StringCache[2694] ?? DecodeAndCache(2694, 57087, 7);
        }

        public static string CachedString2695()
        {
            return StringCache[2695] ?? DecodeAndCache(2695, 57094, 8);
        }

        public static string CachedString2696()
        {
            return StringCache[2696] ?? DecodeAndCache(2696, 57102, 7);
        }

        public static string CachedString2697()
        {
            return StringCache[2697] ?? DecodeAndCache(2697, 57109, 13);
        }

        public static string CachedString2698()
        {
            return StringCache[2698] ?? DecodeAndCache(2698, 57122, 7);
        }

        public static string CachedString2699()
        {
            // 57129 + 24 = 57153, the offset of entry 2700.
            return StringCache[2699] ?? DecodeAndCache(2699, 57129, 24);
        }

        public static string CachedString2700()
        {
            return StringCache[2700] ?? DecodeAndCache(2700, 57153, 7);
        }

        public static string CachedString2701()
        {
            // 57160 + 21 = 57181, the offset of entry 2702.
            return StringCache[2701] ?? DecodeAndCache(2701, 57160, 21);
        }

        public static string CachedString2702()
        {
            return StringCache[2702] ?? DecodeAndCache(2702, 57181, 7);
        }

        public static string CachedString2703()
        {
            return StringCache[2703] ?? DecodeAndCache(2703, 57188, 10);
        }

        public static string CachedString2704()
        {
            return StringCache[2704] ?? DecodeAndCache(2704, 57198, 7);
        }

        public static string CachedString2705()
        {
            return StringCache[2705] ?? DecodeAndCache(2705, 57205, 15);
        }

        public static string CachedString2706()
        {
            return StringCache[2706] ?? DecodeAndCache(2706, 57220, 7);
        }

        public static string CachedString2707()
        {
            // 57227 + 27 = 57254, the offset of entry 2708.
            return StringCache[2707] ?? DecodeAndCache(2707, 57227, 27);
        }

        public static string CachedString2708()
        {
            return StringCache[2708] ?? DecodeAndCache(2708, 57254, 7);
        }

        public static string CachedString2709()
        {
            return StringCache[2709] ?? DecodeAndCache(2709, 57261, 13);
        }

        public static string CachedString2710()
        {
            return StringCache[2710] ?? DecodeAndCache(2710, 57274, 7);
        }

        public static string CachedString2711()
        {
            // 57281 + 21 = 57302, the offset of entry 2712.
            return StringCache[2711] ?? DecodeAndCache(2711, 57281, 21);
        }

        public static string CachedString2712()
        {
            return StringCache[2712] ?? DecodeAndCache(2712, 57302, 7);
        }

        public static string CachedString2713()
        {
            return StringCache[2713] ?? DecodeAndCache(2713, 57309, 18);
        }

        public static string CachedString2714()
        {
            return StringCache[2714] ?? DecodeAndCache(2714, 57327, 7);
        }

        public static string CachedString2715()
        {
            return StringCache[2715] ?? DecodeAndCache(2715, 57334, 15);
        }

        public static string CachedString2716()
        {
            return StringCache[2716] ?? DecodeAndCache(2716, 57349, 7);
        }

        public static string CachedString2717()
        {
            return StringCache[2717] ?? DecodeAndCache(2717, 57356, 15);
        }

        public static string CachedString2718()
        {
            return StringCache[2718] ?? DecodeAndCache(2718, 57371, 7);
        }

        public static string CachedString2719()
        {
            return StringCache[2719] ?? DecodeAndCache(2719, 57378, 13);
        }

        public static string CachedString2720()
        {
            return StringCache[2720] ?? DecodeAndCache(2720, 57391, 7);
        }

        public static string CachedString2721()
        {
            // 57398 + 21 = 57419, the offset of entry 2722.
            return StringCache[2721] ?? DecodeAndCache(2721, 57398, 21);
        }

        public static string CachedString2722()
        {
            return StringCache[2722] ?? DecodeAndCache(2722, 57419, 7);
        }

        public static string CachedString2723()
        {
            return StringCache[2723] ?? DecodeAndCache(2723, 57426, 15);
        }

        public static string CachedString2724()
        {
            return StringCache[2724] ?? DecodeAndCache(2724, 57441, 7);
        }

        public static string CachedString2725()
        {
            return StringCache[2725] ?? DecodeAndCache(2725, 57448, 13);
        }

        public static string CachedString2726()
        {
            return StringCache[2726] ?? DecodeAndCache(2726, 57461, 7);
        }

        public static string CachedString2727()
        {
            return StringCache[2727] ?? DecodeAndCache(2727, 57468, 13);
        }

        public static string CachedString2728()
        {
            return StringCache[2728] ?? DecodeAndCache(2728, 57481, 7);
        }

        public static string CachedString2729()
        {
            return StringCache[2729] ?? DecodeAndCache(2729, 57488, 10);
        }

        public static string CachedString2730()
        {
            return StringCache[2730] ?? DecodeAndCache(2730, 57498, 7);
        }

        public static string CachedString2731()
        {
            return StringCache[2731] ?? DecodeAndCache(2731, 57505, 10);
        }

        public static string CachedString2732()
        {
            return StringCache[2732] ?? DecodeAndCache(2732, 57515, 7);
        }

        public static string CachedString2733()
        {
            return StringCache[2733] ?? DecodeAndCache(2733, 57522, 13);
        }

        public static string CachedString2734()
        {
            return StringCache[2734] ?? DecodeAndCache(2734, 57535, 7);
        }

        public static string CachedString2735()
        {
            return StringCache[2735] ?? DecodeAndCache(2735, 57542, 8);
        }

        public static string CachedString2736()
        {
            return StringCache[2736] ?? DecodeAndCache(2736, 57550, 7);
        }

        public static string CachedString2737()
        {
            return StringCache[2737] ?? DecodeAndCache(2737, 57557, 13);
        }

        public static string CachedString2738()
        {
            return StringCache[2738] ?? DecodeAndCache(2738, 57570, 7);
        }

        public static string CachedString2739()
        {
            return StringCache[2739] ?? DecodeAndCache(2739, 57577, 10);
        }

        public static string CachedString2740()
        {
            return StringCache[2740] ?? DecodeAndCache(2740, 57587, 7);
        }

        public static string CachedString2741()
        {
            return StringCache[2741] ?? DecodeAndCache(2741, 57594, 7);
        }

        public static string CachedString2742()
        {
            return StringCache[2742] ?? DecodeAndCache(2742, 57601, 7);
        }

        public static string CachedString2743()
        {
            return StringCache[2743] ?? DecodeAndCache(2743, 57608, 13);
        }

        public static string CachedString2744()
        {
            return StringCache[2744] ?? DecodeAndCache(2744, 57621, 7);
        }

        public static string CachedString2745()
        {
            return StringCache[2745] ?? DecodeAndCache(2745, 57628, 7);
        }

        public static string CachedString2746()
        {
            return StringCache[2746] ?? DecodeAndCache(2746, 57635, 7);
        }

        public static string CachedString2747()
        {
            // 57642 + 21 = 57663, the offset of entry 2748.
            return StringCache[2747] ?? DecodeAndCache(2747, 57642, 21);
        }

        public static string CachedString2748()
        {
            return StringCache[2748] ?? DecodeAndCache(2748, 57663, 7);
        }

        public static string CachedString2749()
        {
            return StringCache[2749] ?? DecodeAndCache(2749, 57670, 8);
        }

        public static string CachedString2750()
        {
            return StringCache[2750] ?? DecodeAndCache(2750, 57678, 7);
        }

        public static string CachedString2751()
        {
            return StringCache[2751] ?? DecodeAndCache(2751, 57685, 15);
        }

        public static string CachedString2752()
        {
            return StringCache[2752] ?? DecodeAndCache(2752, 57700, 7);
        }

        public static string CachedString2753()
        {
            return StringCache[2753] ?? DecodeAndCache(2753, 57707, 15);
        }

        public static string CachedString2754()
        {
            return StringCache[2754] ?? DecodeAndCache(2754, 57722, 7);
        }

        public static string CachedString2755()
        {
            return StringCache[2755] ?? DecodeAndCache(2755, 57729, 8);
        }

        public static string CachedString2756()
        {
            return StringCache[2756] ?? DecodeAndCache(2756, 57737, 7);
        }

        public static string CachedString2757()
        {
            return StringCache[2757] ?? DecodeAndCache(2757, 57744, 13);
        }

        public static string CachedString2758()
        {
            return StringCache[2758] ?? DecodeAndCache(2758, 57757, 7);
        }

        public static string CachedString2759()
        {
            return StringCache[2759] ?? DecodeAndCache(2759, 57764, 10);
        }

        public static string CachedString2760()
        {
            return StringCache[2760] ?? DecodeAndCache(2760, 57774, 7);
        }

        public static string CachedString2761()
        {
            // 57781 + 19 = 57800, the offset of entry 2762.
            return StringCache[2761] ?? DecodeAndCache(2761, 57781, 19);
        }

        public static string CachedString2762()
        {
            return StringCache[2762] ?? DecodeAndCache(2762, 57800, 7);
        }

        public static string CachedString2763()
        {
            return StringCache[2763] ?? DecodeAndCache(2763, 57807, 18);
        }

        public static string CachedString2764()
        {
            return StringCache[2764] ?? DecodeAndCache(2764, 57825, 7);
        }

        public static string CachedString2765()
        {
            return StringCache[2765] ?? DecodeAndCache(2765, 57832, 18);
        }

        public static string CachedString2766()
        {
            return StringCache[2766] ?? DecodeAndCache(2766, 57850, 7);
        }

        public static string CachedString2767()
        {
            // 57857 + 21 = 57878, the offset of entry 2768.
            return StringCache[2767] ?? DecodeAndCache(2767, 57857, 21);
        }

        public static string CachedString2768()
        {
            return StringCache[2768] ?? DecodeAndCache(2768, 57878, 7);
        }

        public static string CachedString2769()
        {
            // 57885 + 24 = 57909, the offset of entry 2770.
            return StringCache[2769] ?? DecodeAndCache(2769, 57885, 24);
        }

        public static string CachedString2770()
        {
            return StringCache[2770] ?? DecodeAndCache(2770, 57909, 7);
        }

        public static string CachedString2771()
        {
            return StringCache[2771] ?? DecodeAndCache(2771, 57916, 18);
        }

        public static string CachedString2772()
        {
            return StringCache[2772] ?? DecodeAndCache(2772, 57934, 7);
        }

        public static string CachedString2773()
        {
            return StringCache[2773] ?? DecodeAndCache(2773, 57941, 18);
        }

        public static string CachedString2774()
        {
            return StringCache[2774] ?? DecodeAndCache(2774, 57959, 7);
        }

        public static string CachedString2775()
        {
            return StringCache[2775] ?? DecodeAndCache(2775, 57966, 10);
        }

        public static string CachedString2776()
        {
            return StringCache[2776] ?? DecodeAndCache(2776, 57976, 7);
        }

        public static string CachedString2777()
        {
            // 57983 + 19 = 58002, the offset of entry 2778.
            return StringCache[2777] ?? DecodeAndCache(2777, 57983, 19);
        }

        public static string CachedString2778()
        {
            return StringCache[2778] ?? DecodeAndCache(2778, 58002, 7);
        }

        public static string CachedString2779()
        {
            return StringCache[2779] ?? DecodeAndCache(2779, 58009, 8);
        }

        public static string CachedString2780()
        {
            return StringCache[2780] ?? DecodeAndCache(2780, 58017, 7);
        }

        public static string CachedString2781()
        {
            return StringCache[2781] ?? DecodeAndCache(2781, 58024, 7);
        }

        public static string CachedString2782()
        {
            return StringCache[2782] ?? DecodeAndCache(2782, 58031, 7);
        }

        public static string CachedString2783()
        {
            return StringCache[2783] ?? DecodeAndCache(2783, 58038, 18);
        }

        public static string CachedString2784()
        {
            return StringCache[2784] ?? DecodeAndCache(2784, 58056, 7);
        }

        public static string CachedString2785()
        {
            return StringCache[2785] ?? DecodeAndCache(2785, 58063, 13);
        }

        public static string CachedString2786()
        {
            return StringCache[2786] ?? DecodeAndCache(2786, 58076, 7);
        }

        public static string CachedString2787()
        {
            return StringCache[2787] ?? DecodeAndCache(2787, 58083, 18);
        }

        public static string CachedString2788()
        {
            return StringCache[2788] ?? DecodeAndCache(2788, 58101, 7);
        }

        public static string CachedString2789()
        {
            return StringCache[2789] ?? DecodeAndCache(2789, 58108, 7);
        }

        public static string CachedString2790()
        {
            return StringCache[2790] ?? DecodeAndCache(2790, 58115, 7);
        }

        public static string CachedString2791()
        {
            // 58122 + 27 = 58149, the offset of entry 2792.
            return StringCache[2791] ?? DecodeAndCache(2791, 58122, 27);
        }

        public static string CachedString2792()
        {
            return StringCache[2792] ?? DecodeAndCache(2792, 58149, 7);
        }

        public static string CachedString2793()
        {
            return StringCache[2793] ?? DecodeAndCache(2793, 58156, 7);
        }

        public static string CachedString2794()
        {
            return StringCache[2794] ?? DecodeAndCache(2794, 58163, 7);
        }

        public static string CachedString2795()
        {
            return StringCache[2795] ?? DecodeAndCache(2795, 58170, 7);
        }

        public static string CachedString2796()
        {
            return StringCache[2796] ?? DecodeAndCache(2796, 58177, 7);
        }

        public static string CachedString2797()
        {
            return StringCache[2797] ?? DecodeAndCache(2797, 58184, 10);
        }

        public static string CachedString2798()
        {
            return StringCache[2798] ?? DecodeAndCache(2798, 58194, 7);
        }

        public static string CachedString2799()
        {
            return StringCache[2799] ?? DecodeAndCache(2799, 58201, 13);
        }

        public static string CachedString2800()
        {
            return StringCache[2800] ?? DecodeAndCache(2800, 58214, 7);
        }

        public static string CachedString2801()
        {
            return StringCache[2801] ?? DecodeAndCache(2801, 58221, 7);
        }

        public static string CachedString2802()
        {
            return StringCache[2802] ?? DecodeAndCache(2802, 58228, 7);
        }

        public static string CachedString2803()
        {
            return StringCache[2803] ?? DecodeAndCache(2803, 58235, 15);
        }

        public static string CachedString2804()
        {
            return StringCache[2804] ?? DecodeAndCache(2804, 58250, 7);
        }

        public static string CachedString2805()
        {
            return StringCache[2805] ?? DecodeAndCache(2805, 58257, 7);
        }

        public static string CachedString2806()
        {
            return StringCache[2806] ?? DecodeAndCache(2806, 58264, 7);
        }

        public static string CachedString2807()
        {
            return StringCache[2807] ?? DecodeAndCache(2807, 58271, 10);
        }

        public static string CachedString2808()
        {
            return StringCache[2808] ?? DecodeAndCache(2808, 58281, 7);
        }

        public static string CachedString2809()
        {
            return StringCache[2809] ?? DecodeAndCache(2809, 58288, 7);
        }

        public static string CachedString2810()
        {
            return StringCache[2810] ?? DecodeAndCache(2810, 58295, 7);
        }

        public static string CachedString2811()
        {
            // 58302 + 21 = 58323, the offset of entry 2812.
            return StringCache[2811] ?? DecodeAndCache(2811, 58302, 21);
        }

        public static string CachedString2812()
        {
            return StringCache[2812] ?? DecodeAndCache(2812, 58323, 7);
        }

        public static string CachedString2813()
        {
            // 58330 + 24 = 58354, the offset of entry 2814.
            return StringCache[2813] ?? DecodeAndCache(2813, 58330, 24);
        }

        public static string CachedString2814()
        {
            return StringCache[2814] ?? DecodeAndCache(2814, 58354, 7);
        }

        public static string CachedString2815()
        {
            return StringCache[2815] ?? DecodeAndCache(2815, 58361, 18);
        }

        public static string CachedString2816()
        {
            return StringCache[2816] ?? DecodeAndCache(2816, 58379, 7);
        }

        public static string CachedString2817()
        {
            return StringCache[2817] ?? DecodeAndCache(2817, 58386, 7);
        }

        public static string CachedString2818()
        {
            return StringCache[2818] ?? DecodeAndCache(2818, 58393, 7);
        }

        public static string CachedString2819()
        {
            return StringCache[2819] ?? DecodeAndCache(2819, 58400, 8);
        }

        public static string CachedString2820()
        {
            return StringCache[2820] ?? DecodeAndCache(2820, 58408, 7);
        }

        public static string CachedString2821()
        {
            return StringCache[2821] ?? DecodeAndCache(2821, 58415, 7);
        }

        public static string CachedString2822()
        {
            return StringCache[2822] ?? DecodeAndCache(2822, 58422, 7);
        }

        public static string CachedString2823()
        {
            return StringCache[2823] ?? DecodeAndCache(2823, 58429, 10);
        }

        public static string CachedString2824()
        {
            return StringCache[2824] ?? DecodeAndCache(2824, 58439, 7);
        }

        public static string CachedString2825()
        {
            // 58446 + 18 = 58464, the offset of entry 2826.
            return StringCache[2825] ?? DecodeAndCache(2825, 58446, 18);
        }

        public static string CachedString2826()
        {
            return StringCache[2826] ?? DecodeAndCache(2826, 58464, 7);
        }

        public static string CachedString2827()
        {
            return StringCache[2827] ?? DecodeAndCache(2827, 58471, 7);
        }

        public static string CachedString2828()
        {
            return StringCache[2828] ?? DecodeAndCache(2828, 58478, 7);
        }

        public static string CachedString2829()
        {
            // 58485 + 10 = 58495, the offset of entry 2830.
            return StringCache[2829] ?? DecodeAndCache(2829, 58485, 10);
        }

        public static string CachedString2830()
        {
            return StringCache[2830] ?? DecodeAndCache(2830, 58495, 7);
        }

        public static string CachedString2831()
        {
            return StringCache[2831] ?? DecodeAndCache(2831, 58502, 7);
        }

        public static string CachedString2832()
        {
            return StringCache[2832] ?? DecodeAndCache(2832, 58509, 7);
        }

        /// <summary>
        /// These accessors are public on an internal class, so they can only be reached from within
        /// this assembly. Each one hands back the shared cached string for its entry, not a new
        /// copy per call.
        /// </summary>
        public static string CachedString2833()
        {
            // This is the last entry in this file, and it ends at 58516 + 7 = 58523. An entry 2834
            // would have to start at 58523. The 393 entries from 2441 to 2833 cover 58523 - 54514
            // = 4009 positions.
            return StringCache[2833] ?? DecodeAndCache(2833, 58516, 7);
        }
    }
}
