/*
 * Searches and reads the AI trigger list of a trigger manager kept in guest memory (PSMemory),
 * with each MIPS instruction run as an operation on the register context and memory. The manager
 * block holds a trigger count at offset 0, a table of trigger pointers from offset 8, a
 * per-trigger stamp word from offset 408 and, from offset 808, one cursor word per second-argument
 * value. CheckForTriggerAtSlice moves that cursor with GetNextTrigger and GetPrevTrigger until the
 * trigger's slice word reaches the requested slice. It returns the index only on an exact slice
 * match, a stamp at least 2561 behind the global word and a first trigger word other than 2.
 * GetTrigger tests and refreshes the same stamp, and the two hooked entry points run a registered
 * replacement instead of the body when one is set.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
public static partial class nfs4_nfs4 {
  /// <summary>
  /// Takes the manager pointer in A0, a cursor selector in A1 and a target slice in A2, and returns
  /// in V0 either the trigger index left in the cursor or 0xFFFFFFFF (-1 as int). The cursor word
  /// is moved in place by the search, so the cursor stays where the search stopped even when the
  /// result is -1.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static void CheckForTriggerAtSlice__24AITrigger_TriggerManagerii_Orig(CpuContext __ctx, IMemory __mem) {
    // The cast needs the concrete PSMemory type, so this method only works with that memory
    // implementation.
    PSMemory c = (PSMemory)__mem;
    uint spAtEntry;
    spAtEntry = (uint)(__ctx.SP);
    // Opens a 40-byte stack frame that holds S0-S3 and RA at offsets 16 to 32. Every path reaches
    // the matching restore and the +40 at the end.
    __ctx.SP = (uint)(__ctx.SP - 40u);
    // Each operation is mirrored to the PGXP tracker only while CpuTracking is on, and it passes
    // the MIPS register numbers (29 SP, 16-19 S0-S3, 31 RA, 2-6 V0-A2) with the new value.
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, __ctx.SP, spAtEntry);
    }
    // The saved registers are restored before the method returns, because S0-S3 are reused as
    // working registers across the GetNextTrigger and GetPrevTrigger calls.
    c.WriteU32((uint)(__ctx.SP + 16),__ctx.S0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(__ctx.SP + 16), __ctx.S0);
    }
    // S0 keeps the manager pointer, S3 keeps the cursor selector and S2 keeps the target slice.
    // The callees may overwrite the A registers, but these values stay intact.
    __ctx.S0 = (uint)(__ctx.A0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, __ctx.S0);
    }
    c.WriteU32((uint)(__ctx.SP + 28),__ctx.S3);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (uint)(__ctx.SP + 28), __ctx.S3);
    }
    __ctx.S3 = (uint)(__ctx.A1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 5, __ctx.S3);
    }
    c.WriteU32((uint)(__ctx.SP + 32),__ctx.RA);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(__ctx.SP + 32), __ctx.RA);
    }
    c.WriteU32((uint)(__ctx.SP + 24),__ctx.S2);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (uint)(__ctx.SP + 24), __ctx.S2);
    }
    c.WriteU32((uint)(__ctx.SP + 20),__ctx.S1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(__ctx.SP + 20), __ctx.S1);
    }
    // V1 receives the trigger count. With an empty list, no cursor or table word is read and the
    // result is -1.
    __ctx.V1 = (uint)(c.ReadU32(__ctx.S0));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.S0, __ctx.V1);
    }
    __ctx.S2 = (uint)(__ctx.A2);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 6, __ctx.S2);
    }
    if (__ctx.V1 == 0u) {
      __ctx.V0 = 4294967295u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
      }
    } else {
      __ctx.V0 = 4294967295u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
      }
      // S1 becomes the cursor address, manager + 808 + selector*4. For example, selector 3 on a
      // manager at B gives B+820.
      uint managerIndex;
      managerIndex = (uint)(__ctx.S3);
      __ctx.V0 = (uint)(__ctx.S3 << 2);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 2, __ctx.V0, managerIndex);
      }
      uint managerOffset;
      managerOffset = (uint)(__ctx.V0);
      __ctx.V0 = (uint)(__ctx.V0 + 808);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 808, __ctx.V0, managerOffset);
      }
      uint cursorBase;
      cursorBase = (uint)(__ctx.S0);
      uint cursorOffset;
      cursorOffset = (uint)(__ctx.V0);
      __ctx.S1 = (uint)(cursorBase + cursorOffset);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 16, 2, __ctx.S1, cursorBase, cursorOffset);
      }
      // The cursor value is a trigger index. Entry pointers sit at manager + 8 + index*4, so
      // cursor 2 reads the pointer at B+16, and that entry's slice word is at pointer + 4.
      __ctx.V0 = (uint)(c.ReadU32(__ctx.S1));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.S1, __ctx.V0);
      }
      uint currentIndex;
      currentIndex = (uint)(__ctx.V0);
      __ctx.V0 = (uint)(__ctx.V0 << 2);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, __ctx.V0, currentIndex);
      }
      uint triggerBase;
      triggerBase = (uint)(__ctx.S0);
      uint triggerOffset;
      triggerOffset = (uint)(__ctx.V0);
      __ctx.V0 = (uint)(triggerBase + triggerOffset);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, __ctx.V0, triggerBase, triggerOffset);
      }
      __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 8)));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 8, __ctx.V0);
      }
      __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 4)));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 4, __ctx.V0);
      }
      uint currentSlice;
      currentSlice = (uint)(__ctx.V0);
      uint targetSlice;
      targetSlice = (uint)(__ctx.S2);
      // A signed less-than decides the direction. If the current slice is below the target, the
      // code tries a forward search, and otherwise it goes straight to the backward check.
      __ctx.V0 = (int)currentSlice < (int)targetSlice ? 1u : 0u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 18, __ctx.V0, currentSlice, targetSlice);
      }
      // This flag stays false when the forward loop did not run (slice not below target, or fewer
      // than 2 triggers), and the backward check then runs instead.
      bool searchedForward = false;
      if (__ctx.V0 == 0u) {
        uint countAtOrBeyond;
        countAtOrBeyond = (uint)(__ctx.V1);
        __ctx.V0 = ((int)__ctx.V1 < 2 ? 1u : 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, __ctx.V0, countAtOrBeyond);
        }
      } else {
        uint countBefore;
        countBefore = (uint)(__ctx.V1);
        __ctx.V0 = ((int)__ctx.V1 < 2 ? 1u : 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, __ctx.V0, countBefore);
        }
        // The forward loop runs only with at least two triggers, compared signed.
        if (__ctx.V0 == 0u) {
          do {
            // The runtime services pending interrupts on each pass, so a long walk does not hold
            // them off.
            RecompOne.Runtime.Interrupts.Poll(__ctx, __mem);
            // Count and cursor are reread on every pass, and the loop stops once the cursor equals
            // count - 1, the last valid index. For example, count 5 stops at cursor 4 without
            // calling GetNextTrigger.
            __ctx.V0 = (uint)(c.ReadU32(__ctx.S0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.S0, __ctx.V0);
            }
            __ctx.V1 = (uint)(c.ReadU32(__ctx.S1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.S1, __ctx.V1);
            }
            uint triggerCount;
            triggerCount = (uint)(__ctx.V0);
            __ctx.V0 = (uint)(__ctx.V0 - 1u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, __ctx.V0, triggerCount);
            }
            if (__ctx.V1 == __ctx.V0) {
              __ctx.A0 = (uint)(__ctx.S0);
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, __ctx.A0);
              }
              break;
            }
            __ctx.A0 = (uint)(__ctx.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, __ctx.A0);
            }
            __ctx.A1 = (uint)(__ctx.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, __ctx.A1);
            }
            // RA is loaded with a fixed return address before the direct call, as the
            // jump-and-link would have left it for the guest code.
            __ctx.RA = 2147955856u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 2147955856u);
            }
            GetNextTrigger__24AITrigger_TriggerManageri(__ctx, __mem);
            // The cursor is reread after the call, so whatever GetNextTrigger left in it decides
            // the slice test. The loop repeats while that slice is still below the target.
            __ctx.V0 = (uint)(c.ReadU32(__ctx.S1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.S1, __ctx.V0);
            }
            uint nextIndex;
            nextIndex = (uint)(__ctx.V0);
            __ctx.V0 = (uint)(__ctx.V0 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, __ctx.V0, nextIndex);
            }
            uint nextBase;
            nextBase = (uint)(__ctx.S0);
            uint nextOffset;
            nextOffset = (uint)(__ctx.V0);
            __ctx.V0 = (uint)(nextBase + nextOffset);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, __ctx.V0, nextBase, nextOffset);
            }
            __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 8)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 8, __ctx.V0);
            }
            __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 4)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 4, __ctx.V0);
            }
            uint nextSlice;
            nextSlice = (uint)(__ctx.V0);
            uint nextTarget;
            nextTarget = (uint)(__ctx.S2);
            __ctx.V0 = (int)nextSlice < (int)nextTarget ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 18, __ctx.V0, nextSlice, nextTarget);
            }
          } while (__ctx.V0 != 0u);
          searchedForward = true;
        }
      }
      // The backward check also runs after a forward test with too few triggers. When the forward
      // loop did run, it is skipped, even if the loop stopped at the last index while still below
      // the target.
      if (!searchedForward) {
        __ctx.V1 = (uint)(c.ReadU32(__ctx.S1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.S1, __ctx.V1);
        }
        uint backIndex;
        backIndex = (uint)(__ctx.V1);
        __ctx.V0 = (uint)(__ctx.V1 << 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, __ctx.V0, backIndex);
        }
        uint backBase;
        backBase = (uint)(__ctx.S0);
        uint backOffset;
        backOffset = (uint)(__ctx.V0);
        __ctx.V0 = (uint)(backBase + backOffset);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, __ctx.V0, backBase, backOffset);
        }
        __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 8)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 8, __ctx.V0);
        }
        __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 4)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 4, __ctx.V0);
        }
        uint backTarget;
        backTarget = (uint)(__ctx.S2);
        uint backSlice;
        backSlice = (uint)(__ctx.V0);
        // The operands are reversed here: the backward walk is needed only while the target is
        // below the cursor's slice, so an equal or lower slice skips it.
        __ctx.V0 = (int)backTarget < (int)backSlice ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 2, __ctx.V0, backTarget, backSlice);
        }
        if (__ctx.V0 != 0u) {
          __ctx.V0 = (uint)(c.ReadU32(__ctx.S0));
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.S0, __ctx.V0);
          }
          uint backCount;
          backCount = (uint)(__ctx.V0);
          // As in the forward case, the backward loop runs only when the count is at least 2.
          __ctx.V0 = ((int)__ctx.V0 < 2 ? 1u : 0u);
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 2, __ctx.V0, backCount);
          }
          if (__ctx.V0 == 0u) {
            do {
              RecompOne.Runtime.Interrupts.Poll(__ctx, __mem);
              // V1 holds the current cursor, from the read before the loop or the reread after
              // each call. Reaching index 0 ends the walk without calling GetPrevTrigger.
              if (__ctx.V1 == 0u) {
                __ctx.A0 = (uint)(__ctx.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                  RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, __ctx.A0);
                }
                break;
              }
              __ctx.A0 = (uint)(__ctx.S0);
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, __ctx.A0);
              }
              __ctx.A1 = (uint)(__ctx.S3);
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, __ctx.A1);
              }
              __ctx.RA = 2147955988u;
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 2147955988u);
              }
              GetPrevTrigger__24AITrigger_TriggerManageri(__ctx, __mem);
              // The loop keeps stepping back while the target is still below the slice at the
              // reread cursor.
              __ctx.V1 = (uint)(c.ReadU32(__ctx.S1));
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.S1, __ctx.V1);
              }
              uint prevIndex;
              prevIndex = (uint)(__ctx.V1);
              __ctx.V0 = (uint)(__ctx.V1 << 2);
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, __ctx.V0, prevIndex);
              }
              uint prevBase;
              prevBase = (uint)(__ctx.S0);
              uint prevOffset;
              prevOffset = (uint)(__ctx.V0);
              __ctx.V0 = (uint)(prevBase + prevOffset);
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, __ctx.V0, prevBase, prevOffset);
              }
              __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 8)));
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 8, __ctx.V0);
              }
              __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 + 4)));
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 + 4, __ctx.V0);
              }
              uint prevTarget;
              prevTarget = (uint)(__ctx.S2);
              uint prevSlice;
              prevSlice = (uint)(__ctx.V0);
              __ctx.V0 = (int)prevTarget < (int)prevSlice ? 1u : 0u;
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 2, __ctx.V0, prevTarget, prevSlice);
              }
            } while (__ctx.V0 != 0u);
          }
        }
      }
      // Whatever the search did, the trigger at the final cursor is now tested, and its index
      // stays in A2 as the possible result.
      __ctx.A2 = (uint)(c.ReadU32(__ctx.S1));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, __ctx.S1, __ctx.A2);
      }
      uint foundIndex;
      foundIndex = (uint)(__ctx.A2);
      __ctx.V0 = (uint)(__ctx.A2 << 2);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 6, 2, __ctx.V0, foundIndex);
      }
      uint foundBase;
      foundBase = (uint)(__ctx.S0);
      uint foundOffset;
      foundOffset = (uint)(__ctx.V0);
      __ctx.A0 = (uint)(foundBase + foundOffset);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 2, __ctx.A0, foundBase, foundOffset);
      }
      // A1 keeps the entry pointer, because its first word is checked later, and A0 keeps the
      // index-scaled manager address that the stamp read uses.
      __ctx.A1 = (uint)(c.ReadU32((uint)(__ctx.A0 + 8)));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, __ctx.A0 + 8, __ctx.A1);
      }
      __ctx.V1 = (uint)(c.ReadU32((uint)(__ctx.A1 + 4)));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.A1 + 4, __ctx.V1);
      }
      // Only an exact slice match goes on. A search that stopped above or below the target still
      // returns -1.
      if (__ctx.V1 != __ctx.S2) {
        __ctx.V0 = 4294967295u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
        }
      } else {
        __ctx.V0 = 4294967295u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4294967295u);
        }
        // The upper half is loaded first and then the signed offset -3224 is applied, which forms
        // the address of a global word that the code calls now.
        __ctx.V1 = (uint)(2148663296);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, 2148663296);
        }
        __ctx.V1 = (uint)(c.ReadU32((uint)(__ctx.V1 - 3224)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.V1 - 3224, __ctx.V1);
        }
        // This is the stamp for the found index, at manager + 408 + index*4. Unlike GetTrigger,
        // this path reads it without updating it.
        __ctx.A0 = (uint)(c.ReadU32((uint)(__ctx.A0 + 408)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, __ctx.A0 + 408, __ctx.A0);
        }
        uint now;
        now = (uint)(__ctx.V1);
        uint lastUsed;
        lastUsed = (uint)(__ctx.A0);
        // The difference is unsigned, but the test treats it as signed. For now 5000 and stamp
        // 3000, elapsed is 2000 and the result stays -1. For stamp 2000, elapsed is 3000 and the
        // test continues. A stamp ahead of now gives a negative value, which counts as recent.
        __ctx.V1 = (uint)(now - lastUsed);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, __ctx.V1, now, lastUsed);
        }
        uint elapsed;
        elapsed = (uint)(__ctx.V1);
        __ctx.V1 = ((int)__ctx.V1 < 2561 ? 1u : 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
          RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 3, 2561, __ctx.V1, elapsed);
        }
        // An elapsed value of 2560 or less keeps the result at -1.
        if (__ctx.V1 != 0u) {
          __ctx.V1 = 2u;
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, 2u);
          }
        } else {
          __ctx.V1 = 2u;
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, 2u);
          }
          // The entry's first word is compared with 2. A value of 2 keeps the result at -1, and
          // any other value returns the cursor index held in A2.
          __ctx.A0 = (uint)(c.ReadU32(__ctx.A1));
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, __ctx.A1, __ctx.A0);
          }
          if (__ctx.A0 != __ctx.V1) {
            __ctx.V0 = (uint)(__ctx.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
              RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 6, __ctx.V0);
            }
          }
        }
      }
    }
    // Registers are restored from the same frame offsets used at entry, and then SP is raised by
    // 40 to close the frame.
    __ctx.RA = (uint)(c.ReadU32((uint)(__ctx.SP + 32)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, __ctx.SP + 32, __ctx.RA);
    }
    __ctx.S3 = (uint)(c.ReadU32((uint)(__ctx.SP + 28)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, __ctx.SP + 28, __ctx.S3);
    }
    __ctx.S2 = (uint)(c.ReadU32((uint)(__ctx.SP + 24)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, __ctx.SP + 24, __ctx.S2);
    }
    __ctx.S1 = (uint)(c.ReadU32((uint)(__ctx.SP + 20)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, __ctx.SP + 20, __ctx.S1);
    }
    __ctx.S0 = (uint)(c.ReadU32((uint)(__ctx.SP + 16)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, __ctx.SP + 16, __ctx.S0);
    }
    uint spAtExit;
    spAtExit = (uint)(__ctx.SP);
    __ctx.SP = (uint)(__ctx.SP + 40);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, __ctx.SP, spAtExit);
    }
    return;
  }
  
  /// <summary>
  /// This is the public entry for hook slot 423. If a handler is registered in the slot, only the
  /// handler runs. Otherwise the call falls through to the body below with the same context and
  /// memory.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [HookSlot(423)] public static void GetTrigger__24AITrigger_TriggerManageriPi(CpuContext c, IMemory m) {
    Action<CpuContext, IMemory> __h = __HookSlots[423];
    if (__h != null) {
      __h(c, m);
      return;
    }
    GetTrigger__24AITrigger_TriggerManageriPi_Orig(c, m);
  }
  /// <summary>
  /// Takes the manager pointer in A0, a trigger index in A1 and an output word address in A2. It
  /// writes 1 to the output when the trigger's stamp is no more than 2560 behind the global word,
  /// and 0 otherwise. It then re-stamps the trigger and returns its entry pointer, or 0 when the
  /// index is not below the count.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static void GetTrigger__24AITrigger_TriggerManageriPi_Orig(CpuContext __ctx, IMemory __mem) {
    PSMemory c = (PSMemory)__mem;
    __ctx.V0 = (uint)(2148663296);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, 2148663296);
    }
    uint triggerIndex;
    triggerIndex = (uint)(__ctx.A1);
    // The stamp address is manager + 408 + index*4. For index 2 on a manager at B, that is B+416.
    __ctx.V1 = (uint)(__ctx.A1 << 2);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 2, __ctx.V1, triggerIndex);
    }
    uint managerBase;
    managerBase = (uint)(__ctx.A0);
    uint triggerOffset;
    triggerOffset = (uint)(__ctx.V1);
    __ctx.V1 = (uint)(managerBase + triggerOffset);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 4, 3, __ctx.V1, managerBase, triggerOffset);
    }
    __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 - 3224)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 - 3224, __ctx.V0);
    }
    __ctx.V1 = (uint)(c.ReadU32((uint)(__ctx.V1 + 408)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.V1 + 408, __ctx.V1);
    }
    uint now;
    now = (uint)(__ctx.V0);
    uint lastUsed;
    lastUsed = (uint)(__ctx.V1);
    __ctx.V0 = (uint)(now - lastUsed);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, __ctx.V0, now, lastUsed);
    }
    uint elapsed;
    elapsed = (uint)(__ctx.V0);
    // A signed test against 2561, so a stamp ahead of the global word (negative difference) also
    // counts as recent and writes 1.
    __ctx.V0 = ((int)__ctx.V0 < 2561 ? 1u : 0u);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 2561, __ctx.V0, elapsed);
    }
    if (__ctx.V0 != 0u) {
      __ctx.V0 = 1u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 1u);
      }
      // V0 is set to 1 on both branches, but only this branch stores it. The other branch stores 0
      // directly.
      c.WriteU32(__ctx.A2, __ctx.V0);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, __ctx.A2, __ctx.V0);
      }
    } else {
      __ctx.V0 = 1u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 1u);
      }
      c.WriteU32(__ctx.A2, 0);
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, __ctx.A2, 0u);
      }
    }
    // The global word is read again and stored as the trigger's new stamp. This happens before the
    // range check, so the stamp is updated whatever the index is.
    uint stampIndex;
    stampIndex = (uint)(__ctx.A1);
    __ctx.V1 = (uint)(__ctx.A1 << 2);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 2, __ctx.V1, stampIndex);
    }
    __ctx.V0 = (uint)(2148663296);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, 2148663296);
    }
    __ctx.V0 = (uint)(c.ReadU32((uint)(__ctx.V0 - 3224)));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.V0 - 3224, __ctx.V0);
    }
    uint stampBase;
    stampBase = (uint)(__ctx.A0);
    uint stampOffset;
    stampOffset = (uint)(__ctx.V1);
    __ctx.A2 = (uint)(stampBase + stampOffset);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 4, 3, __ctx.A2, stampBase, stampOffset);
    }
    c.WriteU32((uint)(__ctx.A2 + 408),__ctx.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, __ctx.A2 + 408, __ctx.V0);
    }
    // The range check compares the index with the count at offset 0, signed. An index equal to or
    // above the count returns 0.
    __ctx.V0 = (uint)(c.ReadU32(__ctx.A0));
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __ctx.A0, __ctx.V0);
    }
    uint index;
    index = (uint)(__ctx.A1);
    uint count;
    count = (uint)(__ctx.V0);
    __ctx.V0 = (uint)((int)index < (int)count ? 1 : 0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, __ctx.V0, index, count);
    }
    if (__ctx.V0 == 0u) {
      __ctx.V1 = 0u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, __ctx.V1);
      }
    } else {
      __ctx.V1 = 0u;
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, __ctx.V1);
      }
      // A2 still holds manager + index*4, so offset 8 reads the entry pointer that is returned in
      // V0.
      __ctx.V1 = (uint)(c.ReadU32((uint)(__ctx.A2 + 8)));
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, __ctx.A2 + 8, __ctx.V1);
      }
    }
    __ctx.V0 = (uint)(__ctx.V1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
      RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, __ctx.V0);
    }
    return;
  }
  
  /// <summary>
  /// This is the public entry for hook slot 424. A registered handler replaces the body entirely,
  /// and otherwise the _Orig body runs with the same context and memory.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [HookSlot(424)] public static void CheckForClosestTriggerOfType__24AITrigger_TriggerManageri11triggerTypei(CpuContext __ctx, IMemory __mem) {
    Action<CpuContext, IMemory> __h = __HookSlots[424];
    if (__h != null) {
      __h(__ctx, __mem);
      return;
    }
    CheckForClosestTriggerOfType__24AITrigger_TriggerManageri11triggerTypei_Orig(__ctx, __mem);
  }
}
}
