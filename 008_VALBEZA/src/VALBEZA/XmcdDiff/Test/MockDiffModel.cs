/*
 * Test subclass that inherits the real model's behavior unchanged.
 */
using VALBEZA.XmcdDiff.DiffEngine;

namespace VALBEZA.XmcdDiff.Test
{
    class MockDiffModel : XmcdDiffModel
    {


    }
}
