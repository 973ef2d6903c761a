# `make test` builds everything and runs the tests; `make demo` starts the stand-in panel and the
# Panel Demo. Mono finds the native stand-in through LD_LIBRARY_PATH; without a display both run
# under Xvfb.
NATIVE := stubs/DrameTo_Lib/libDrameTo_Lib.so
export LD_LIBRARY_PATH := $(CURDIR)/stubs/DrameTo_Lib
XVFB := $(if $(DISPLAY),,xvfb-run -a -s "-screen 0 1600x1000x24")
PORT ?= 5000
MONITOR_PORT ?= 5001

$(NATIVE): stubs/DrameTo_Lib/DrameTo_Lib.c
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lpthread

test: $(NATIVE)
	$(XVFB) dotnet test ZenroVia.slnx

# The panel runs in the foreground to read swipes typed on the terminal; Ctrl-C ends it and
# closes the Panel Demo with it.
demo: $(NATIVE)
	dotnet build ZenroVia.slnx
	$(XVFB) sh -c 'mono PanelDemo/bin/Debug/net48/PanelDemo.exe & demo=$$!; trap "kill $$demo" EXIT INT TERM; \
	mono stubs/PanelDevice/bin/Debug/net48/PanelDevice.exe --port $(PORT) --id 0xB8C745DE \
	--monitor 127.0.0.1:$(MONITOR_PORT)'

.PHONY: test demo
