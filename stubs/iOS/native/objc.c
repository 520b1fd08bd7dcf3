/* Stands in for the Objective-C runtime's message sends (objc_msgSend, objc_msgSendSuper) of
   libobjc, which the binding's generated Messaging class imports. Each send is handed, with its
   receiver, selector and up to 11 integer or pointer arguments, to the managed stand-in
   (ObjCRuntime.NativeSide), which records it and answers it. The binding sends no float or
   double argument, so every argument travels in an integer register or an 8-byte stack slot. */
#include <stdint.h>

typedef intptr_t (*objc_standin_handler)(intptr_t super, intptr_t receiver, intptr_t selector, intptr_t *args);

static objc_standin_handler handler;

void objc_standin_set_handler(objc_standin_handler h)
{
	handler = h;
}

#define SEND(name, super) \
intptr_t name(intptr_t r, intptr_t s, intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, \
	intptr_t a5, intptr_t a6, intptr_t a7, intptr_t a8, intptr_t a9, intptr_t a10) \
{ \
	intptr_t args[11] = { a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10 }; \
	return handler ? handler(super, r, s, args) : 0; \
}

SEND(objc_msgSend, 0)
SEND(objc_msgSendSuper, 1)
